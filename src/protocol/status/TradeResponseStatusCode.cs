/*
 * Maps the order service's numeric codes 0 to 15 to members, each attribute giving a flag, the
 * code again and a message; codes 0 to 3 match those in the other status enums.
 */
namespace cn.fennonex.desktop.fenxiao.service.protocol.status
{
    /// <summary>
    /// 订单相关操作状态码枚举
    /// </summary>
    public enum TradeResponseStatusCode
    {
        [MireVoResponseStatusCode(true, 0, "网络异常")]
        NETWORK_ERROR = 0,

        [MireVoResponseStatusCode(false, 1, "请求成功")]
        REQUEST_SUCCESS = 1,

        [MireVoResponseStatusCode(true, 2, "用户名（用户编号）不存在")]
        USERNAME_NOT_EXIST = 2,

        [MireVoResponseStatusCode(true, 3, "令牌不正确或已过期", TokenReset = true)]
        TOKEN_NOT_EXIST = 3,

        [MireVoResponseStatusCode(true, 4, "支付密码错误")]
        PAYPWD_ERROR = 4,

        [MireVoResponseStatusCode(true, 5, "订单编号或淘宝订单不存在")]
        ORDER_NUM_NOT_EXIST = 5,

        /// <summary>
        /// Besides REQUEST_SUCCESS, only this member has a false first argument, so an empty query
        /// result is flagged like success.
        /// </summary>
        [MireVoResponseStatusCode(false, 6, "查询无数据")]
        DATA_NOT_EXIST = 6,

        [MireVoResponseStatusCode(true, 7, "订单状态异常")]
        ORDER_EXCEPTION = 7,

        [MireVoResponseStatusCode(true, 8, "用户资金异常(供货方)")]
        FUND__EXCEPTION = 8,

        [MireVoResponseStatusCode(true, 9, "供货商不存在")]
        SUPPLER_NOT_EXSIST = 9,

        [MireVoResponseStatusCode(true, 10, "钱包余额不足")]
        NO_MONEY = 10,
        
        [MireVoResponseStatusCode(true, 11, "不能购买自己的商品")]
        SELF_ITEM = 11,

        /// <summary>
        /// UNKNOWN is 12 here, in the middle of the range, not -1 as in
        /// BusinessModuleExecuteResult.
        /// </summary>
        [MireVoResponseStatusCode(true, 12, "未知错误")]
        UNKNOWN = 12,

        [MireVoResponseStatusCode(true, 13, "库存不足")]
        EMPTY_STORE = 13,

        [MireVoResponseStatusCode(true, 14, "商品状态异常")]
        ITEM_STATUS_ERROR = 14,
        
        [MireVoResponseStatusCode(true, 15, "非法操作")]
        OPERATION_ILLEGALITY = 15

    }
}

/*
 * Maps the funds service's numeric codes 0 to 10 to members; each attribute holds a flag, the code
 * again, and a message. The flag is false only for REQUEST_SUCCESS, and code 0 is a network error,
 * not success.
 */
namespace cn.fennonex.desktop.fenxiao.service.protocol.status
{
    /// <summary>
    /// 资金相关操作状态码枚举
    /// </summary>
    public enum FundsResponseStatusCode
    {
        [MireVoResponseStatusCode(true, 0, "网络异常")]
        NETWORK_ERROR = 0,

        [MireVoResponseStatusCode(false, 1, "请求成功")]
        REQUEST_SUCCESS = 1,

        [MireVoResponseStatusCode(true, 2, "用户名（用户编号）不存在")]
        USERNAME_NOT_EXIST = 2,

        /// <summary>
        /// Only this member sets TokenReset, beside the token message shared with the other status
        /// enums.
        /// </summary>
        [MireVoResponseStatusCode(true, 3, "令牌不正确或已过期", TokenReset = true)]
        TOKEN_NOT_EXIST = 3,

        [MireVoResponseStatusCode(true, 4, "储值金额超出限制")]
        FUNDS_OVERFLOW = 4,

        [MireVoResponseStatusCode(true, 5, "支付宝直储系统维护")]
        FUNDS_SYSTEM_MAINTENANCE = 5,

        [MireVoResponseStatusCode(true, 6, "提现金额超出限制")]
        CASH_OVERFLOW = 6,

        [MireVoResponseStatusCode(true, 7, "支付宝提现系统维护")]
        CASH_SYSTEM_MAINTENANCE = 7,

        [MireVoResponseStatusCode(true, 8, "无资金记录")]
        CASH_NOT_EXIST = 8,

        [MireVoResponseStatusCode(true, 9, "提交数据异常")]
        SATA_EXCEPTION = 9,

        [MireVoResponseStatusCode(true, 10, "钱包余额不足")]
        NO_MONEY = 10
    }
}

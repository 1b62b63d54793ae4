/*
 * Maps the shop service's numeric codes 0 to 20 to members; each attribute gives a flag, the code
 * again and a message. The flag is false only for REQUEST_SUCCESS, and codes 0 to 3 carry the same
 * meanings as in the other status enums, though code 2's message is worded differently.
 */
namespace cn.fennonex.desktop.fenxiao.service.protocol.status
{
    /// <summary>
    /// 商品相关操作状态码枚举
    /// </summary>
    public enum ShopResponseStatusCode
    {
        /// <summary>
        /// Zero is a network error, so an unset ShopResponseStatusCode reads as NETWORK_ERROR
        /// rather than success.
        /// </summary>
        [MireVoResponseStatusCode(true, 0, "网络异常")]
        NETWORK_ERROR = 0,

        [MireVoResponseStatusCode(false, 1, "请求成功")]
        REQUEST_SUCCESS = 1,

        [MireVoResponseStatusCode(true, 2, "无此用户编号")]
        USERNAME_NOT_EXIST = 2,

        /// <summary>
        /// Only this member sets TokenReset in this enum.
        /// </summary>
        [MireVoResponseStatusCode(true, 3, "令牌不正确或已过期", TokenReset = true)]
        TOKEN_NOT_EXIST = 3,

        [MireVoResponseStatusCode(true, 4, "提交数据异常")]
        DATA_EXCEPTION = 4,

        [MireVoResponseStatusCode(true, 5, "商品上架状态不正常")]
        SHOP_EXCEPTON = 5,

        [MireVoResponseStatusCode(true, 6, "无此商品编号")]
        SHOP_NUM_NOt_EXIST = 6,

        [MireVoResponseStatusCode(true, 7, "商品授权状态不正常")]
        SHOP_KEY_ERROR = 7,

        [MireVoResponseStatusCode(true, 8, "非本人商品无操作权限")]
        SHOP_NO_LIMITS = 8,

        [MireVoResponseStatusCode(true, 9, "品牌不存在")]
        BRAND_NOT_EXIST = 9,

        /// <summary>
        /// The message caps personal brands at three.
        /// </summary>
        [MireVoResponseStatusCode(true, 10, "个人品牌超限，仅限三个")]
        BRAND_REQUEST_LIMITS = 10,
        
        [MireVoResponseStatusCode(true, 11, "品牌在推荐状态，无法修改")]
        BRAND_RECOMMEND = 11,

        [MireVoResponseStatusCode(true, 12, "非法操作")]
        OPERATION_ILLEGALITY = 12,

        [MireVoResponseStatusCode(true, 13, "品牌已经存在")]
        BRAND_ALREADY_EXIST = 13,

        [MireVoResponseStatusCode(true, 14, "品牌处于审核状态")]
        BRAND_UNDER_VERIFY = 14,

        [MireVoResponseStatusCode(true, 15, "品牌已经处于推荐状态")]
        BRAND_ALREADY_RECOMMEND = 15,

        [MireVoResponseStatusCode(true, 16, "支付密码错误")]
        PAY_PWD_ERROR = 16,

        [MireVoResponseStatusCode(true, 17, "余额不足")]
        NOT_ENOUGH_MONEY = 17,

        [MireVoResponseStatusCode(true, 18, "已经申请推荐")]
        HOT_ALREADY_SET = 18,

        [MireVoResponseStatusCode(true, 19, "还有交易，无法删除")]
        HAVE_ORDER = 19,

        [MireVoResponseStatusCode(true, 20, "库存为零")]
        NUMBER_ZERO = 20
    }
}

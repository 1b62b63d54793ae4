/*
 * Maps the supplier service's numeric codes 0 to 11 to members, each attribute giving a flag, the
 * code again and a message; the flag is false only for REQUEST_SUCCESS, and 0 is a network error.
 */
namespace cn.fennonex.desktop.fenxiao.service.protocol.status
{
    /// <summary>
    /// 供货商相关操作状态码枚举
    /// </summary>
    public enum SoftResponseStatusCode
    {
        [MireVoResponseStatusCode(true, 0, "网络异常")]
        NETWORK_ERROR = 0,

        [MireVoResponseStatusCode(false, 1, "请求成功")]
        REQUEST_SUCCESS = 1,

        [MireVoResponseStatusCode(true, 2, "用户名（用户编号）不存在")]
        USERNAME_NOT_EXIST = 2,

        /// <summary>
        /// Only this member sets TokenReset here.
        /// </summary>
        [MireVoResponseStatusCode(true, 3, "令牌不正确或已过期", TokenReset = true)]
        TOKEN_NOT_EXIST = 3,

        [MireVoResponseStatusCode(true, 4, "体验版不可分销软件")]
        NO_DISTRIBUTION = 4,

        [MireVoResponseStatusCode(true, 5, "未签署分销协议")]
        DISTRIBUTION_AGREEMENT_NOT_EXIST = 5,

        [MireVoResponseStatusCode(true, 6, "分销版不可采购供货版激活码")]
        DISTRIBUTION_NO_KEY = 6,

        [MireVoResponseStatusCode(true, 7, "用户余额不足以采购激活码")]
        NO_MONEY_NO_KEY = 7,

        [MireVoResponseStatusCode(true, 8, "用户安全密码不正确")]
        PASSWORD_NOT_RIGHT = 8,

        [MireVoResponseStatusCode(true, 9, "激活码不存在或错误")]
        KEY_NOT_EXIST = 9,

        [MireVoResponseStatusCode(true, 10, "没有可使用的激活码")]
        NO_KEY = 10,

        /// <summary>
        /// Code 11 is the catch-all for errors that no other member names.
        /// </summary>
        [MireVoResponseStatusCode(true, 11, "其它错误")]
        OTHER_WRONG = 11
    }
}

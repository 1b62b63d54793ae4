/*
 * Describes the request that sets a new password from a username and a verification code. The
 * username is URL-encoded, newpass is flagged for MD5 and limited to 6–16 characters, and vcode
 * must be exactly 6 characters. Unlike most requests, it sends no user ID or token.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user
{
    /// <summary>
    /// 用户使用手机验证码找回密码请求的实体类
    /// </summary>
    [MireVoRequest("cn.fennonex.api.verificationvcode", "找回登录密码")]
    public class VerificationVCodeRequest : MireVoRequest<VerificationVCodeResponse, UserResponseStatusCode>
    {
        /// <summary>
        /// 验证码的用途，即 mtype 的取值 (1: 找回付款密码)
        /// </summary>
        public enum VerificationMobileUse
        {
            /// <summary>
            /// The explicit 1 keeps the number sent stable if members are added or reordered.
            /// </summary>
            PAYPASSWORDFORGET = 1
        }

        /// <summary>
        /// 用户名
        /// </summary>
        [MireVoRequestParameter("username", typeof(string), FieldMinLength = 2, FieldMaxLength = 20, DefaultValue = "", ParamFormat = "{0}", ExtendMD5 = false, NeedUrlEncode = true)]
        public string UserName { get; set; }


        /// <summary>
        /// 新登录密码
        /// </summary>
        [MireVoRequestParameter("newpass", typeof(string), FieldMinLength = 6, FieldMaxLength = 16, DefaultValue = "", ParamFormat = "{0}", ExtendMD5 = false, IsMD5 = true)]
        public string Newpass { get; set; }

        /// <summary>
        ///验证码
        /// </summary>
        [MireVoRequestParameter("vcode", typeof(string), FieldMinLength = 6, FieldMaxLength = 6, DefaultValue = "", ParamFormat = "{0}", ExtendMD5 = false)]
        public string Vcode { get; set; }

    }
}

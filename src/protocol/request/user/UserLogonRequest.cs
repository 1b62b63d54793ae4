/*
 * Request for the cn.fennonex.api.userlogon call, answered with a UserLogonResponse under
 * UserResponseStatusCode. UserLogonModule fills it by AutoApply and then sets Version from the
 * config.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user
{
    [MireVoRequest("cn.fennonex.api.userlogon", "用户登录")]
    public class UserLogonRequest : MireVoRequest<UserLogonResponse, UserResponseStatusCode>
    {
        /// <summary>
        /// UserName is the only parameter of this request marked NeedUrlEncode.
        /// </summary>
        [MireVoRequestParameter("username", typeof(string), 2, 20, "", "{0}", false, "", "", false, false, "", NeedUrlEncode = true)]
        public string UserName { get; set; }

        /// <summary>
        /// PassWord and PassWordMD5 share the wire name password, and both allow null. PassWord is
        /// flagged IsMD5, while PassWordMD5 is not and carries the alias passwordmd5, the key
        /// UserLogonModule checks first.
        /// </summary>
        [MireVoRequestParameter("password", typeof(string), 6, 16, "", "{0}", false, "", "", false, false, "", IsMD5 = true, AllowNull = true)]
        public string PassWord { get; set; }

        [MireVoRequestParameter("password", typeof(string), 16, 16, "", "{0}", false, "", "", false, false, "", IsMD5 = false, AllowNull = true, ParamAlias = "passwordmd5")]
        public string PassWordMD5 { get; set; }

        [MireVoRequestParameter("version", typeof(string), 2, 8, "", "{0}", false, "", "", false, false, "")]
        public string Version { get; set; }
    }
}

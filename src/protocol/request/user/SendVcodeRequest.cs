/*
 * Declares the three parameters of the cn.fennonex.api.sendvcode service and pairs the request
 * with SendVcodeResponse and UserResponseStatusCode through the MireVoRequest base type. All three
 * are marked as required, and only username is flagged for URL encoding.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user
{
    [MireVoRequestAttribute(serviceName: "cn.fennonex.api.sendvcode", serviceDescription: "找回支付登陆密码（发送验证码）")]
    public class SendVcodeRequest : MireVoRequest<cn.fennonex.desktop.fenxiao.service.protocol.response.user.SendVcodeResponse, cn.fennonex.desktop.fenxiao.service.protocol.status.UserResponseStatusCode>
    {
        private string userName;
        [MireVoRequestParameter(alias: "", paramKey: "username", paramType: typeof(string), paramMinLength: 2, paramMaxLength: 20, needUrlEncode: true, paramDesc: "", paramFormat: "{0}", allowNull: false, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        private int? messageType;
        /// <summary>
        /// The property is MType while its field is messageType. Both length bounds are 1, so the
        /// key mtype is declared as exactly one character.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "mtype", paramType: typeof(Int32?), paramMinLength: 1, paramMaxLength: 1, paramDesc: "", paramFormat: "{0}", allowNull: false, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public int? MType
        {
            get { return messageType; }
            set { messageType = value; }
        }

        private string recipient;
        /// <summary>
        /// Required, 9 to 40 characters.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "recipient", paramType: typeof(string), paramMinLength: 9, paramMaxLength: 40, paramDesc: "", paramFormat: "{0}", allowNull: false, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public string Recipient
        {
            get { return recipient; }
            set { recipient = value; }
        }
    }
}

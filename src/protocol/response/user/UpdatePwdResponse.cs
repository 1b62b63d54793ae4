/*
 * Maps the password-change answer rooted at userinfo. It adds no fields to MireVoResponse, and
 * GetStatusCode reads Status as a UserResponseStatusCode.
 */
using System;

using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.user
{
    ///<remarks>
    /// 
    /// <userinfo>
    ///    <errno>200</errno>
    ///    <msg>密码修改成功！</msg>
    /// </userinfo>
    /// </remarks>
    [XmlRoot("userinfo")]
    [Serializable]
    public class UpdatePwdResponse : MireVoResponse<UserResponseStatusCode>
    {
        public override UserResponseStatusCode GetStatusCode()
        {
            return (UserResponseStatusCode)Status;
        }
    }
}

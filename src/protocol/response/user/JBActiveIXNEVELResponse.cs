/*
 * Response read from a userinfo XML root with no fields of its own; GetStatusCode only casts the
 * inherited Status to UserResponseStatusCode.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.user
{
    /// <summary>
    /// 捷贝用户激活捷易通
    /// </summary>
    [Serializable]
    [XmlRoot("userinfo")]
    public class JBActiveIXNEVELResponse : MireVoResponse<UserResponseStatusCode>
    {
        public override UserResponseStatusCode GetStatusCode()
        {
            return (UserResponseStatusCode)this.Status;
        }
    }
}

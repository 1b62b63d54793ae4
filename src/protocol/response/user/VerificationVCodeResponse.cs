/*
 * Maps a userinfo XML root onto a user response and returns the inherited Status cast to
 * UserResponseStatusCode.
 */
using System;

using System.Xml.Serialization;

using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.user
{
    [Serializable]
    [XmlRoot("userinfo")]
    public class VerificationVCodeResponse : MireVoResponse<UserResponseStatusCode>
    {
        public override UserResponseStatusCode GetStatusCode()
        {
            return (UserResponseStatusCode) this.Status;
        }
    }
}

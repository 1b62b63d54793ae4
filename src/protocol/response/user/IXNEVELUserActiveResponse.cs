/*
 * Response to an IXNEVEL user activation, read from the XML root "userinfo". GetStatusCode casts
 * the inherited Status to UserResponseStatusCode.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.user
{
    [Serializable]
    [XmlRoot(ElementName = "userinfo")]
    public class IXNEVELUserActiveResponse : MireVoResponse<UserResponseStatusCode>
    {
        #region inherit
        public override UserResponseStatusCode GetStatusCode()
        {
            return (UserResponseStatusCode)this.Status;
        }
        #endregion
    }
}

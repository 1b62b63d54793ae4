/*
 * Reply to user registration, read from XML rooted at userinfo. It adds no fields and just casts
 * Status to the user status code.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.user
{
    /// <summary>
    /// 用户注册接口
    /// </summary>
    /// <history>
    /// 09-01-28 创建
    /// </history>
    [Serializable]
    [XmlRoot("userinfo")]
    public class RegistUserResponse:MireVoResponse<UserResponseStatusCode>
    {
        public override UserResponseStatusCode GetStatusCode()
        {
            return (UserResponseStatusCode)this.Status;
        }
    }
}

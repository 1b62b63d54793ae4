/*
 * Carries only the inherited Status, read under a userinfo root, and reports it as
 * UserResponseStatusCode by a plain cast.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.user
{
    /// <summary>
    /// 向食帮和家长发送验证关系的校验码
    /// 主要用来欢迎家长及校讯通端绑定食帮账号。
    /// </summary>
    [Serializable]
    [XmlRootAttribute("userinfo")]
    public class SendVcodeResponse: MireVoResponse<UserResponseStatusCode>
    {
        public override UserResponseStatusCode GetStatusCode()
        {
            return (UserResponseStatusCode)this.Status;
        }
    }
}

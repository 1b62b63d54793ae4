/*
 * Carries nothing beyond the base response under its softinfo root. Only the status matters, and
 * GetStatusCode converts it to SoftResponseStatusCode by a plain cast.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.soft
{
    /// <summary>
    /// 签署软件分销协议的返回数据
    /// </summary>
    [XmlRoot("softinfo")]
    [Serializable]
    public class SignResponse : MireVoResponse<SoftResponseStatusCode>
    {
        public override SoftResponseStatusCode GetStatusCode()
        {
            return (SoftResponseStatusCode)this.Status;
        }
    }
}

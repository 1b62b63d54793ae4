using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.soft
{
    [XmlRoot("info")]
    [Serializable]
    public class NoticeResponse : MireVoResponse<SoftResponseStatusCode>
    {
        [MireVoResponseField("text", typeof(string), false, false, "", false, false, false)]
        public string Text { get; set; }

        public override SoftResponseStatusCode GetStatusCode()
        {
            return (SoftResponseStatusCode)Status;
        }
    }
}

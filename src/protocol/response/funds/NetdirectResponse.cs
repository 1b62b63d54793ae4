/*
 * Has the same shape as AlipayInResponse: a fundinfo root, a single returl field, and a Status
 * number that GetStatusCode reinterprets as FundsResponseStatusCode by a plain cast.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.funds
{
    [XmlRoot("fundinfo")]
    [Serializable]
    public class NetdirectResponse : MireVoResponse<FundsResponseStatusCode>
    {
        [MireVoResponseField("returl", typeof(string), false, false, "", false, false, false)]
        public string Returl { get; set; }

        public override FundsResponseStatusCode GetStatusCode()
        {
            return (FundsResponseStatusCode)Status;
        }
    }
}

/*
 * A trade refund response read from an XML root named orderinfo, declaring no fields beyond its
 * base type. GetStatusCode casts the inherited Status to TradeResponseStatusCode rather than to a
 * shop or user code.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    [Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "orderinfo")]
    public class TraderefundResponse : MireVoResponse<cn.fennonex.desktop.fenxiao.service.protocol.status.TradeResponseStatusCode>
    {
        public override cn.fennonex.desktop.fenxiao.service.protocol.status.TradeResponseStatusCode GetStatusCode()
        {
            return (cn.fennonex.desktop.fenxiao.service.protocol.status.TradeResponseStatusCode)Status;
        }
    }
}

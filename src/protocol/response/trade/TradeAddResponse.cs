/*
 * Response to an order request, deserialized from the XML root "orderinfo". GetStatusCode casts
 * the inherited Status to TradeResponseStatusCode.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    [Serializable]
    [XmlRoot(ElementName = "orderinfo")]
    public class TradeAddResponse : MireVoResponse<TradeResponseStatusCode>
    {
        #region inherit
        public override TradeResponseStatusCode GetStatusCode()
        {
            return (TradeResponseStatusCode)this.Status;
        }
        #endregion
    }
}

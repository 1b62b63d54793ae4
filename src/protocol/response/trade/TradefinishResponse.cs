/*
 * Has the same tradeinfo root and the same Status cast as TradeagreeResponse, and differs from it
 * only in the class name.
 */
using System;

using System.Xml.Serialization;

using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    [Serializable]
    [XmlRoot("tradeinfo")]
    public class TradefinishResponse : MireVoResponse<TradeResponseStatusCode> 
    {
        public override TradeResponseStatusCode GetStatusCode()
        {
            return (TradeResponseStatusCode) Status;
        }
    }
}

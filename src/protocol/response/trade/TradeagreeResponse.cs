/*
 * Maps a tradeinfo XML root onto a trade response and reports its status as a
 * TradeResponseStatusCode by casting the inherited Status value.
 */
using System;

using System.Xml.Serialization;

using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    /// <summary>
    /// Response of TradeagreeRequest
    /// </summary>
    [Serializable]
    [XmlRoot("tradeinfo")]
    public class TradeagreeResponse : MireVoResponse<TradeResponseStatusCode> 
    {
        public override TradeResponseStatusCode GetStatusCode()
        {
            return (TradeResponseStatusCode) Status;
        }
    }
}

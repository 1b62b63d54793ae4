/*
 * Maps the refund-refusal answer rooted at tradeinfo. It declares no fields of its own, so only
 * what MireVoResponse maps is read, and the single override reads Status as a
 * TradeResponseStatusCode.
 */
using System;

using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    ///<remarks>
    /// 
    /// <tradeinfo>
    ///     <errno>200</errno>
    ///     <msg>退款申请已拒绝处理！</msg>
    /// </tradeinfo>
    ///     File                :   cn.fennonex.trade.traderefuse.xml.txt
    /// </remarks>
    [XmlRoot("tradeinfo")]
    [Serializable]
    public class TraderefuseResponse : MireVoResponse<TradeResponseStatusCode>
    {
        public override TradeResponseStatusCode GetStatusCode()
        {
            return (TradeResponseStatusCode)base.Status;
        }
    }
}

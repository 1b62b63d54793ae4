/*
 * Trade reply read from an orderinfo XML root, adding a required integer tb_status element to the
 * inherited Status.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    /// <summary>
    /// 商家认可并接收订单，手动发货
    /// </summary>
    [Serializable]
    [XmlRootAttribute("orderinfo")]
    public class TradesendResponse : MireVoResponse<TradeResponseStatusCode>
    {
        [MireVoResponseField("tb_status", typeof(int), false, false)]
        public int Tb_status { get; set; }
        public override TradeResponseStatusCode GetStatusCode()
        {
            // A plain cast, so a number not declared in the enum still yields a value.
            return (TradeResponseStatusCode)this.Status;
        }
    }
}

/*
 * Declares the parameters of the single-order detail request as attributes on its properties, each
 * with wire name, type and length bounds; the reply is parsed as TradegetResponse with a
 * TradeResponseStatusCode status.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    /// <summary>
    /// Request for cn.fennonex.api.tradeget, which returns details of one order.
    /// </summary>
    [MireVoRequest("cn.fennonex.api.tradeget", "查看单笔订单详情")]
    public class TradegetRequest : MireVoRequest<TradegetResponse, TradeResponseStatusCode>
    {
        private string _UserId;
        /// <summary>
        /// The two numbers are the length bounds: the user id takes 1 to 7 characters.
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7)]
        public string UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private string _Token;
        /// <summary>
        /// Exactly 32 characters, since both bounds are 32.
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 32, 32)]
        public string Token
        {
            get { return _Token; }
            set { _Token = value; }
        }
        private string _Orderid;
        /// <summary>
        /// Order id and tid share the same range of 5 to 30 characters.
        /// </summary>
        [MireVoRequestParameter("orderid", typeof(string), 5, 30)]
        public string Orderid
        {
            get { return _Orderid; }
            set { _Orderid = value; }
        }
        private string _Tid;
        [MireVoRequestParameter("tid", typeof(string), 5, 30)]
        public string Tid
        {
            get { return _Tid; }
            set { _Tid = value; }
        }
    }
}

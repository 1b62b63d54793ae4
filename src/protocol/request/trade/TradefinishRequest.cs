/*
 * Request for "cn.fennonex.api.tradefinish", which confirms receipt of one order. It sends the
 * user id, token, order id and payment password under the keys userid, token, orderid and paypass.
 * The response is a TradefinishResponse with TradeResponseStatusCode.
 */
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    [MireVoRequest("cn.fennonex.api.tradefinish", "单笔订单确认收货")]
    public class TradefinishRequest : MireVoRequest<TradefinishResponse, TradeResponseStatusCode>
    {
        private string _userId;
        private string _token;
        private string _orderid;
        private string _paypass;

        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public string UserId
        {
            get { return _userId; }
            set
            {
                _userId = value;
            }
        }

        [MireVoRequestParameter("token", typeof(string), 32, 32, "", "{0}", false, "", "", false, false, "")]
        public string Token
        {
            get { return _token; }
            set
            {
                _token = value;
            }
        }

        /// <summary>
        /// The order id is declared with the arguments 3 and 10, not the 5 and 30 that
        /// TradesendRequest uses for the same key.
        /// </summary>
        [MireVoRequestParameter("orderid", typeof(string), 3, 10, "", "{0}", false, "", "", false, false, "")]
        public string Orderid
        {
            get { return _orderid; }
            set
            {
                _orderid = value;
            }
        }

        /// <summary>
        /// The payment password is the only parameter in this request flagged IsMD5. It is
        /// otherwise declared like the others.
        /// </summary>
        [MireVoRequestParameter("paypass", typeof(string), 3, 10, "", "{0}", false, "", "", false, false, "", IsMD5 = true)]
        public string Paypass
        {
            get { return _paypass; }
            set
            {
                _paypass = value;
            }
        }

    }
}

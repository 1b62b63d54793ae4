/*
 * Request for the cn.fennonex.api.tradagree call, answered with a TradeagreeResponse under
 * TradeResponseStatusCode. Besides the usual userid and token, it sends the order's orderid and a
 * paypass.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    [MireVoRequest("cn.fennonex.api.tradagree", "单笔订单同意退款")]
    public class TradeagreeRequest : MireVoRequest<TradeagreeResponse, TradeResponseStatusCode>
    {
        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public string UserId { get; set; }

        [MireVoRequestParameter("token", typeof(string), 32, 32, "", "{0}", false, "", "", false, false, "")]
        public string Token { get; set; }

        [MireVoRequestParameter("orderid", typeof(string), 3, 10, "", "{0}", false, "", "", false, false, "")]
        public string Orderid { get; set; }

        /// <summary>
        /// Paypass is the only parameter in this request flagged IsMD5 = true. UserLogonRequest's
        /// password and BuyCodeRequest's paypwd carry the same flag.
        /// </summary>
        [MireVoRequestParameter("paypass", typeof(string), 3, 10, "", "{0}", false, "", "", false, false, "", IsMD5 = true)]
        public string Paypass { get; set; }
    }
}

/*
 * Request for the cn.fennonex.api.alipayin call, answered with an AlipayInResponse whose status is
 * read as FundsResponseStatusCode. Its four properties are sent under the names userid, token,
 * amount and paytype.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response.funds;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.funds
{
    [MireVoRequest("cn.fennonex.api.alipayin", "用支付宝为平台储值")]
    public class AlipayInRequest : MireVoRequest<AlipayInResponse, FundsResponseStatusCode>
    {
        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public string UserId { get; set; }

        [MireVoRequestParameter("token", typeof(string), 32, 32, "", "{0}", false, "", "", false, false, "")]
        public string Token { get; set; }

        /// <summary>
        /// Amount is nullable, so it can be left unset. PayType is a plain int, so if it is never
        /// assigned it holds 0.
        /// </summary>
        [MireVoRequestParameter("amount", typeof(double?), 1, 5, "", "{0}", false, "", "", false, false, "")]
        public double? Amount { get; set; }

        [MireVoRequestParameter("paytype", typeof(int), 1, 1, "", "{0}", false, "", "", false, false, "")]
        public int PayType { get; set; }
    }
}

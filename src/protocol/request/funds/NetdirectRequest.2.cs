using cn.fennonex.desktop.fenxiao.service.protocol.response.funds;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.funds
{
    [MireVoRequest("cn.fennonex.api.netdirect", "网上银行为平台储值(余额增加)")]
    public class NetdirectRequest : MireVoRequest<NetdirectResponse, FundsResponseStatusCode>
    {
        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public string UserId { get; set; }

        [MireVoRequestParameter("token", typeof(string), 32, 32, "", "{0}", false, "", "", false, false, "")]
        public string Token { get; set; }

        [MireVoRequestParameter("amount", typeof(int), 1, 5, "", "{0}", false, "", "", false, false, "")]
        public int Amount { get; set; }

        [MireVoRequestParameter("bankname", typeof(string), 1, 12, "", "{0}", false, "", "", false, false, "")]
        public string Bankname { get; set; }
    }
}

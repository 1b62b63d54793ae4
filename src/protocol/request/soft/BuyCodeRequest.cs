using cn.fennonex.desktop.fenxiao.service.protocol.response.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.soft
{
    [MireVoRequest("cn.fennonex.api.buycode", "购买激活码信息")]
    public class BuyCodeRequest : MireVoRequest<BuyCodeResponse, SoftResponseStatusCode>
    {
        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public string UserId { get; set; }

        [MireVoRequestParameter("token", typeof(string), 32, 32, "", "{0}", false, "", "", false, false, "")]
        public string Token { get; set; }

        [MireVoRequestParameter("amount", typeof(int), 1, 4, "", "{0}", false, "", "", false, false, "")]
        public int Amount { get; set; }

        [MireVoRequestParameter("codetype", typeof(int), 1, 1, "", "{0}", false, "", "", false, false, "")]
        public int Codetype { get; set; }
    }
}

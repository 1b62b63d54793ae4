using cn.fennonex.desktop.fenxiao.service.protocol.response.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.soft
{
    [MireVoRequest("cn.fennonex.api.querycode", "查询激活码使用信息")]
    public class QueryCodeRequest : MireVoRequest<QueryCodeResponse, SoftResponseStatusCode>
    {
        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public string UserId { get; set; }

        [MireVoRequestParameter("token", typeof(string), 32, 32, "", "{0}", false, "", "", false, false, "")]
        public string Token { get; set; }

        [MireVoRequestParameter("activecode", typeof(string), 1, 20, "", "{0}", false, "", "", false, false, "")]
        public string Activecode { get; set; }
    }
}

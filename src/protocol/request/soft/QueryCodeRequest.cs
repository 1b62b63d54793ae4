/*
 * Request for the cn.fennonex.api.querycode call, answered with a QueryCodeResponse under
 * SoftResponseStatusCode. QueryCodeModule fills it from its parameters with AutoApply and then
 * overwrites UserId and Token from the session. Of these three properties, that leaves only
 * Activecode to come from the caller. Each property is a plain read and write of its private
 * field.
 */
using System;

using cn.fennonex.desktop.fenxiao.service.protocol.response.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.request;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.soft
{
    ///<remarks>
    /// -------
    /// 查询激活码使用情况接口 cn.fennonex.api.querycode 
    /// -------
    /// 
    /// response : QueryCodeResponse
    ///  
    ///  Content-Type="text/xml"
    /// </remarks>
    [MireVoRequest("cn.fennonex.api.querycode", "查询激活码使用情况")]
    public class QueryCodeRequest : MireVoRequest<QueryCodeResponse, SoftResponseStatusCode>
    {
        /// <summary>
        /// Backing field for UserId. The setter performs no check, so whatever the module assigns,
        /// null included, is what the request holds.
        /// </summary>
        private String _userid;
        [MireVoRequestParameter("userid", typeof(String), 1, 7,
            "",
            "{0}",
            false,
            "",
            "",
            false,
            false,
            ""
)]
        public String UserId
        {
            get { return _userid; }
            set
            {
                _userid = value;
            }
        }

        /// <summary>
        /// Backing field for Token. QueryCodeModule assigns it from the session context, after
        /// AutoApply has run.
        /// </summary>
        private String _token;
        [MireVoRequestParameter("token", typeof(String), 32, 32,
            "",
            "{0}",
            false,
            "",
            "",
            false,
            false,
            ""
)]
        public String Token
        {
            get { return _token; }
            set
            {
                _token = value;
            }
        }

        private String _activecode;
        [MireVoRequestParameter("activecode", typeof(String), 16, 16,
            "",
            "{0}",
            false,
            "",
            "",
            false,
            false,
            ""
)]
        public String Activecode
        {
            get { return _activecode; }
            // The setter stores the value exactly as given, with no trimming or case change, so
            // null and empty strings are kept.
            set
            {
                _activecode = value;
            }
        }
    }
}

/*
 * Describes the user-info query request named in the MireVoRequest attribute. It carries only the
 * user id and token, each a field-backed string tagged with its wire name. It is answered by
 * QueryInfoResponse, with status codes read as UserResponseStatusCode.
 */
using System;

using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.request;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user
{
    ///<remarks>
    /// -------
    /// 查询用户详细信息接口 cn.fennonex.api.queryinfo 
    /// -------
    /// 
    /// response : QueryInfoResponse
    ///  
    ///  Content-Type="text/xml"
    /// </remarks>
    [MireVoRequest("cn.fennonex.api.queryinfo", "查询用户详细信息")]
    public class QueryInfoRequest : MireVoRequest<QueryInfoResponse, UserResponseStatusCode>
    {
        private String _userid;
        /// <summary>
        /// Neither setter checks or transforms its value; the property returns exactly what was
        /// assigned.
        /// </summary>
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
    }
}

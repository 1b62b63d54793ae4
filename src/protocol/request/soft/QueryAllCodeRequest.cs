/*
 * Defines the request sent as cn.fennonex.api.queryallcode, typed through its MireVoRequest base
 * to return QueryAllCodeResponse with SoftResponseStatusCode. It carries userid and token, each
 * tied to its parameter name by a MireVoRequestParameter attribute.
 */
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.soft
{
    /// <summary>
    /// 查询所有未使用的激活码操作的请求类
    /// </summary>
    [MireVoRequest("cn.fennonex.api.queryallcode", "查询所有未使用的激活码")]
    public class QueryAllCodeRequest : MireVoRequest<QueryAllCodeResponse, SoftResponseStatusCode>
    {

        /// <summary>
        /// 定义 userid 参数的XMl类
        /// </summary>
        private string userId;
        /// <summary>
        /// 定义 userid 属性
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// 定义 token 参数的XMl类
        /// </summary>
        private string token;
        /// <summary>
        /// 定义 token 属性
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 32, 32, "", "{0}", false, "", "", false, false, "")]
        public string Token
        {
            // The accessors only read and write the field and do not check the attribute's
            // settings, so any string can be stored.
            get { return token; }
            set { token = value; }
        }
    }
}

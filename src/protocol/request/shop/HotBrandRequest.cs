using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.request;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.shop
{
    /// <summary>
    /// 搜索推荐商品操作的请求类
    /// </summary>
    [MireVoRequest("cn.fennonex.api.getbrand", "搜索推荐商品")]
    public class HotBrandRequest : MireVoRequest<HotBrandResponse, ShopResponseStatusCode>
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
            // The same userid bound of 1 to 7 characters applies here as in the soft requests.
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
            // The session token is also fixed at 32 characters for this request.
            get { return token; }
            set { token = value; }
        }

        /// <summary>
        /// 定义 mtype 参数的XMl类
        /// </summary>
        private int? mType;
        /// <summary>
        /// 定义 mtype 属性
        /// </summary>
        [MireVoRequestParameter("mtype", typeof(int?), 1, 2, "", "{0}", false, "", "", false, false, "")]
        public int? MType
        {
            // The mtype value is limited to one or two digits, so valid values lie from 0 to 99;
            // left null it stays unset.
            get { return mType; }
            set { mType = value; }
        }
    }

}

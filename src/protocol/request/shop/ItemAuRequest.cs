/*
 * Describes a request that submits a single item for authorization under the API method name given
 * in its class attribute. Each property is tied by attribute to a named request parameter, and the
 * generic arguments pair the request with ItemauResponse and ShopResponseStatusCode.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.shop
{
    /// <summary>
    /// 提交框架生成商品到授权链接.
    /// </summary>
    [MireVoRequestAttribute("cn.fennonex.api.itemau", "提交单个商品进行授权")]
    public class ItemAuRequest : MireVoRequest<ItemauResponse, ShopResponseStatusCode>
    {
        /// <summary>
        /// 店铺掌柜的ID,唯一标识符.
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7)]
        public string UserId {
            get; set;
        }

        /// <summary>
        /// 与掌柜的ID配套使用.
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 32, 32)]
        public string Token {
            get; set;
        }

        /// <summary>
        /// 商品Id.
        /// </summary>
        [MireVoRequestParameter("wid", typeof(string), 17, 25)]
        public string WId {
            // The item id goes out under the parameter name wid.
            get; set;
        }
    }
}

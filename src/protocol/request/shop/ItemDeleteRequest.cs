/*
 * Describes a request that deletes a single item under the method name in its class attribute. It
 * carries the same userid and token parameters as the authorization request and pairs itself with
 * ItemDeleteResponse and ShopResponseStatusCode.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
namespace cn.fennonex.desktop.fenxiao.service.protocol.request.shop
{
    /// <summary>
    /// 删除淘宝网生成的宝贝.
    /// </summary>
    [MireVoRequestAttribute("cn.fennonex.api.itemdelete", "删除单个商品")]
    public class ItemDeleteRequest : MireVoRequest<ItemDeleteResponse, ShopResponseStatusCode>
    {
        /// <summary>
        /// 店铺掌柜的ID,唯一标识符.
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7)]
        public string UserId
        {
            get; set;
        }

        /// <summary>
        /// 与掌柜的ID配套使用.
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 32, 32)]
        public string Token
        {
            get; set;
        }

        /// <summary>
        /// 商品Id.
        /// </summary>
        [MireVoRequestParameter("wid", typeof(string), 17, 25)]
        public string OuterId
        {
            // Although this property is named OuterId, it is sent under the parameter name wid,
            // the same key that ItemAuRequest fills from WId.
            get; set;
        }

    }
}

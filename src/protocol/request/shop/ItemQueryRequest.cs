using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.shop
{
    /// <summary>
    /// 查询单个商品信息
    /// </summary>
    [MireVoRequest("cn.fennonex.api.itemquery", "查询单个商品信息")]
    public class ItemQueryRequest : MireVoRequest<ItemQueryResponse, ShopResponseStatusCode>
    {
        /// <summary>
        /// 用户编号
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7)]
        public string UserId { get; set; }

        /// <summary>
        /// 接口密钥
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 32, 32)]
        public string Token { get; set; }

        /// <summary>
        /// 商品编号
        /// </summary>
        [MireVoRequestParameter("wid", typeof(string), 17, 25)]
        public string WId { get; set; }
    }
}

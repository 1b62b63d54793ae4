using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.shop
{
    /// <summary>
    /// 按商品标题中的词模糊搜索商品
    /// </summary>
    [MireVoRequest("cn.fennonex.api.itemdimsearch", "模糊搜索商品信息")]
    public class ItemDimSearchRequest : MireVoRequest<ItemDimSearchResponse, ShopResponseStatusCode>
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
        /// 标题关键字
        /// </summary>
        [MireVoRequestParameter("title", typeof(string), 1, 40, NeedUrlEncode = true)]
        public string Title { get; set; }
    }
}

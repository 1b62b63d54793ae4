using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.shop
{
    /// <summary>
    /// 搜索推荐商品请求的实体类
    /// </summary>
    [MireVoRequest("cn.fennonex.api.waresurl", "搜索推荐商品")]
    public class HotStuffRequest : MireVoRequest<HotStuffResponse, ShopResponseStatusCode>
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), FieldMinLength = 1, FieldMaxLength = 7, DefaultValue = "", ParamFormat = "{0}", ExtendMD5 = false)]
        public string UserId { get; set; }

        /// <summary>
        /// 交易TOKEN
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), FieldMinLength = 32, FieldMaxLength = 32, DefaultValue = "", ParamFormat = "{0}", ExtendMD5 = false)]
        public string Token { get; set; }


        /// <summary>
        /// 商品所在市场 （1：淘宝，2：拍拍，3：实际渠道、品牌，4：微淘文章）
        /// </summary>
        [MireVoRequestParameter("mtype", typeof(int?), FieldMinLength = 1, FieldMaxLength = 1, DefaultValue = "", ParamFormat = "{0}", ExtendMD5 = false)]
        public int? MType { get; set; }
    }
}

/*
 * Declares the item update service's parameters as attributed properties. The base MireVoRequest
 * collects them into the posted form, posts to the URL derived from the service name, and parses
 * the reply into ItemupdateResponse with shop status codes. Every property after the first three
 * sets AllowNull, so any of them left null is simply omitted and a caller sends only what it sets.
 * The first three set no AllowNull of their own.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.shop
{
    /// <summary>
    /// 单个商品信息更新 
    /// </summary>
    [MireVoRequest("cn.fennonex.api.itemupdate", serviceDescription: "更新单个商品信息")]
    public class ItemUpdateRequest : MireVoRequest<ItemupdateResponse, ShopResponseStatusCode>
    {
        [MireVoRequestParameter("userid", typeof(string), minLength: 1, maxLength: 7)]
        public string UserId { get; set; }
        [MireVoRequestParameter("token", typeof(string), minLength: 32, maxLength: 32)]
        public string Token { get; set; }
        [MireVoRequestParameter("wid", typeof(string), minLength: 17, maxLength: 28)]
        public string WId { get; set; }

        /// <summary>
        /// NeedUrlEncode is applied after Parameters checks length and regex, so those checks see
        /// the raw title and only the sent value is encoded.
        /// </summary>
        [MireVoRequestParameter("title", typeof(string), minLength: 5, maxLength: 40, NeedUrlEncode = true, AllowNull = true)]
        public string Title { get; set; }
        /// <summary>
        /// When set, the price goes through the attribute's ParamFormat first, and that formatted
        /// text is what gets checked and sent.
        /// </summary>
        [MireVoRequestParameter("inprice", typeof(double?), minLength: 1, maxLength: 32, AllowNull = true)]
        public double? InPrice { get; set; }
        [MireVoRequestParameter("outprice", typeof(double?), minLength: 1, maxLength: 32, AllowNull = true)]
        public double? OutPrice { get; set; }
        /// <summary>
        /// Parameters measures length on the formatted text, so any length limit on this integer
        /// counts characters, not the quantity itself.
        /// </summary>
        [MireVoRequestParameter("num", typeof(int?), minLength: 1, maxLength: 10000, AllowNull = true)]
        public int? Num { get; set; }
        [MireVoRequestParameter("desc", typeof(string), minLength: 5, maxLength: 65535, AllowNull = true, NeedUrlEncode = true)]
        public string Desc { get; set; }
        [MireVoRequestParameter("cid", typeof(int?), minLength: 1, maxLength: 1, AllowNull = true)]
        public int? Cid { get; set; }
        [MireVoRequestParameter("image", typeof(string), minLength: 5, maxLength: 100, AllowNull = true)]
        public string Image { get; set; }
        [MireVoRequestParameter("province", typeof(string), minLength: 2, maxLength: 3, AllowNull = true, NeedUrlEncode = true)]
        public string Province { get; set; }
        [MireVoRequestParameter("city", typeof(string), minLength: 2, maxLength: 10, AllowNull = true, NeedUrlEncode = true)]
        public string City { get; set; }
        [MireVoRequestParameter("post_fee", typeof(string), minLength: 1, maxLength: 32, AllowNull = true)]
        public string PostFee { get; set; }
        [MireVoRequestParameter("color", typeof(string), minLength: 0, maxLength: 20, AllowNull = true, NeedUrlEncode = true)]
        public string Color { get; set; }
        [MireVoRequestParameter("size", typeof(string), minLength: 0, maxLength: 20, AllowNull = true, NeedUrlEncode = true)]
        public string Size { get; set; }
        [MireVoRequestParameter("scontact", typeof(string), minLength: 2, maxLength: 40, AllowNull = true, NeedUrlEncode = true)]
        public string SContact { get; set; }
        [MireVoRequestParameter("subclass", typeof(int?), minLength: 1, maxLength: 2, AllowNull = true)]
        public int? SubClass { get; set; }
        [MireVoRequestParameter("post_type", typeof(int?), minLength: 1, maxLength: 2, AllowNull = true)]
        public int? PostType { get; set; }
        [MireVoRequestParameter("temp_name", typeof(string), minLength: 0, maxLength: 20, AllowNull = true, NeedUrlEncode = true)]
        public string TempName { get; set; }
        [MireVoRequestParameter("temp_type", typeof(int?), minLength: 1, maxLength: 40, AllowNull = true)]
        public int? TempType { get; set; }
        
    }
}

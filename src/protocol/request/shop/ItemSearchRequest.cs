/*
 * Describes the parameters of the item search call registered under cn.fennonex.api.itemsearch.
 * Its reply is read as an ItemsearchResponse with shop status codes. Each property is a plain
 * backed field tagged with MireVoRequestParameter, which gives its key, its type and two numbers.
 * UserId and Token are the only ones without AllowNull, and Owner and Brand are the only ones
 * marked NeedUrlEncode.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.utils;
namespace cn.fennonex.desktop.fenxiao.service.protocol.request.shop
{
    /// <summary>
    /// 商品摄取请求
    /// </summary>
    [MireVoRequest("cn.fennonex.api.itemsearch", "搜索指定商品信息")]
    public class ItemSearchRequest : MireVoRequest<ItemsearchResponse, ShopResponseStatusCode>
    {
        private string _userId;
        /// <summary>
        /// 用户的ID
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7)]
        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _token;
        /// <summary>
        /// 会话标识
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 32, 32)]
        public string Token
        {
            get { return _token; }
            set { _token = value; }
        }
        /// <summary>
        /// Backs OuterId, which is tagged with the key wid rather than a name matching the
        /// property.
        /// </summary>
        private string _outerIid;
        /// <summary>
        /// 商品系统编码
        /// </summary>
        [MireVoRequestParameter("wid", typeof(string), 17, 25,AllowNull=true)]
        public string OuterId
        {
            get { return _outerIid; }
            set { _outerIid = value; }
        }
        /// <summary>
        /// Null when no category is given; the other int? fields below likewise stay null until
        /// set.
        /// </summary>
        private int? _cid;
        /// <summary>
        /// 商品分类ID
        /// </summary>
        [MireVoRequestParameter("cid", typeof(int?), 1, 1, AllowNull = true)]
        public int? Cid
        {
            get { return _cid; }
            set { _cid = value; }
        }
        private string _owner;
        /// <summary>
        /// 商品主属性
        /// </summary>
        [MireVoRequestParameter("owner", typeof(string), 2, 20, AllowNull = true,NeedUrlEncode=true)]
        public string Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }
        private string _brand;
        /// <summary>
        /// 商品品牌
        /// </summary>
        [MireVoRequestParameter("brand", typeof(string), 2, 20, AllowNull = true,NeedUrlEncode=true)]
        public string Brand
        {
            get { return _brand; }
            set { _brand = value; }
        }
        /// <summary>
        /// Null leaves the page number unset.
        /// </summary>
        private int? _pageNo;
        /// <summary>
        /// 请求页码
        /// </summary>
        [MireVoRequestParameter("page_no", typeof(int?), 1, 1,AllowNull=true)]
        public int? PageNo
        {
            get { return _pageNo; }
            set { _pageNo = value; }
        }
        /// <summary>
        /// Holds 0 or 1 as documented on the property, though nothing in this class enforces those
        /// values.
        /// </summary>
        private int? _isShelves;
        /// <summary>
        /// 上下架状态 0：下架  1：上架
        /// </summary>
        [MireVoRequestParameter("shelves", typeof(int?), 1, 1, AllowNull = true)]
        public int? IsShelves
        {
            get { return _isShelves; }
            set { _isShelves = value; }
        }
        /// <summary>
        /// Backs Examine. The explicit null matches the default value for int?.
        /// </summary>
        private int? _examinne = null;
        /// <summary>
        /// 商品审核状态 0：审核中  1:未通过    2：已通过
        /// </summary>
        [MireVoRequestParameter("examine", typeof(int?), 1, 1, AllowNull = true)]
        public int? Examine
        {
            get { return _examinne; }
            set { _examinne = value; }
        }
        /// <summary>
        /// Backs Reason, one of the codes 0 to 3 listed on the property.
        /// </summary>
        private int? _reason;
        /// <summary>
        /// 审核状态码 0默认未审核
        ///1 平台不允许销售该商品 
        ///2 商品资料不完整 
        ///3 商品质量不过关
        /// </summary>
        [MireVoRequestParameter("reason", typeof(int?), 1, 1, AllowNull = true)]
        public int? Reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
    }
}

/*
 * Declares the parameters of the cn.fennonex.api.itemadd service. Each parameter is a field-backed
 * property tagged with MireVoRequestParameter metadata for its key, type, length range, null
 * policy and URL-encoding flag. Through the MireVoRequest base type, the request is paired with
 * ItemaddResponse and ShopResponseStatusCode. Several keys match parameter names that
 * TOPItemAddModule reads, such as title, desc, outprice, num, image, province, city, post_fee,
 * tb_cid and impprops. It is still a separate type from the Top.Api ItemAddRequest that module
 * sends.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.shop
{
    [MireVoRequestAttribute(serviceName: "cn.fennonex.api.itemadd", serviceDescription: "发布一个新商品")]
    public class ItemAddRequest : MireVoRequest<cn.fennonex.desktop.fenxiao.service.protocol.response.shop.ItemaddResponse, cn.fennonex.desktop.fenxiao.service.protocol.status.ShopResponseStatusCode>
    {
        private string userId;
        /// <summary>
        /// Required, 1 to 7 characters.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "userid", paramType: typeof(string), paramMinLength: 1, paramMaxLength: 7, paramDesc: "", paramFormat: "{0}", allowNull: false, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }
        
        private string token;
        /// <summary>
        /// Required, with both bounds set to 32, so only exactly 32 characters fits the declared
        /// range.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "token", paramType: typeof(string), paramMinLength: 32, paramMaxLength: 32, paramDesc: "", paramFormat: "{0}", allowNull: false, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public string Token
        {
            get { return token; }
            set { token = value; }
        }

        private string title;
        /// <summary>
        /// Required, 5 to 40 characters. Title, Desc, Color and Size are the only four parameters
        /// in this class flagged with needUrlEncode.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "title", paramType: typeof(string), paramMinLength: 5, paramMaxLength: 40,needUrlEncode: true, paramDesc: "", paramFormat: "{0}", allowNull: false, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        private double? inPrice;
        /// <summary>
        /// A nullable double, so an unset price is null rather than 0, while the attribute still
        /// marks the parameter as required.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "inprice", paramType: typeof(double?), paramMinLength: 1, paramMaxLength: 32, paramDesc: "", paramFormat: "{0}", allowNull: false, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public double? InPrice
        {
            get { return inPrice; }
            set { inPrice = value; }
        }

        private double? outPrice;
        /// <summary>
        /// Uses the same outprice key that TOPItemAddModule reads as a boxed double for its Top.Api
        /// price.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "outprice", paramType: typeof(double?), paramMinLength: 1, paramMaxLength: 32, paramDesc: "", paramFormat: "{0}", allowNull: false, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public double? OutPrice
        {
            get { return outPrice; }
            set { outPrice = value; }
        }

        private int? num;
        /// <summary>
        /// A nullable int marked as required, with bounds 1 to 12.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "num", paramType: typeof(int?), paramMinLength: 1, paramMaxLength: 12, paramDesc: "", paramFormat: "{0}", allowNull: false, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public int? Num
        {
            get { return num; }
            set { num = value; }
        }

        private string desc;
        /// <summary>
        /// 5 to 25000 characters, the widest range in this class, and URL-encoded.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "desc", paramType: typeof(string), paramMinLength: 5, paramMaxLength: 25000, needUrlEncode: true, paramDesc: "", paramFormat: "{0}", allowNull: false, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public string Desc
        {
            get { return desc; }
            set { desc = value; }
        }

        private int? cid;
        /// <summary>
        /// typeof(Nullable&lt;int&gt;) names the same type as int?, and both length bounds are 1.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "cid", paramType: typeof(Nullable<int>), paramMinLength: 1, paramMaxLength: 1, paramDesc: "", paramFormat: "{0}", allowNull: false, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public int? Cid
        {
            get { return cid; }
            set { cid = value; }
        }

        private string image;
        /// <summary>
        /// Required, 5 to 100 characters.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "image", paramType: typeof(string), paramMinLength: 5, paramMaxLength: 100, paramDesc: "", paramFormat: "{0}", allowNull: false, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public string Image
        {
            get { return image; }
            set { image = value; }
        }

        private string province;
        /// <summary>
        /// Required, 2 to 3 characters.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "province", paramType: typeof(string), paramMinLength: 2, paramMaxLength: 3, paramDesc: "", paramFormat: "{0}", allowNull: false, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public string Province
        {
            get { return province; }
            set { province = value; }
        }

        private string city;
        [MireVoRequestParameter(alias: "", paramKey: "city", paramType: typeof(string), paramMinLength: 2, paramMaxLength: 10, paramDesc: "", paramFormat: "{0}", allowNull: false, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public string City
        {
            get { return city; }
            set { city = value; }
        }

        private string postFee;
        /// <summary>
        /// The minimum of 0 lets an empty string fit the range, while allowNull false still marks
        /// null as disallowed.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "post_fee", paramType: typeof(string), paramMinLength: 0, paramMaxLength: 20, paramDesc: "", paramFormat: "{0}", allowNull: false, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public string PostFee
        {
            get { return postFee; }
            set { postFee = value; }
        }

        private string color;
        /// <summary>
        /// allowNull true makes this optional. Color, Size, TbCid, Impprops, Saleprops, TempName
        /// and TempType are the seven optional parameters here; every other one is marked required.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "color", paramType: typeof(string), paramMinLength: 1, paramMaxLength: 20, needUrlEncode: true, paramDesc: "", paramFormat: "{0}", allowNull: true, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public string Color
        {
            get { return color; }
            set { color = value; }
        }

        private string size;
        [MireVoRequestParameter(alias: "", paramKey: "size", paramType: typeof(string), paramMinLength: 1, paramMaxLength: 20, needUrlEncode: true, paramDesc: "", paramFormat: "{0}", allowNull: true, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public string Size
        {
            get { return size; }
            set { size = value; }
        }

        private string tbCid;
        /// <summary>
        /// Held as a string of up to 20 characters, whereas TOPItemAddModule parses the same tb_cid
        /// key into a long.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "tb_cid", paramType: typeof(string), paramMinLength: 1, paramMaxLength: 20, paramDesc: "", paramFormat: "{0}", allowNull: true, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public string TbCid
        {
            get { return tbCid; }
            set { tbCid = value; }
        }

        private string imppprops;
        /// <summary>
        /// Key impprops, the same key TOPItemAddModule passes to the Top.Api request's Props,
        /// allowing up to 1024 characters.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "impprops", paramType: typeof(string), paramMinLength: 1, paramMaxLength: 1024, paramDesc: "", paramFormat: "{0}", allowNull: true, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public string Impprops
        {
            get { return imppprops; }
            set { imppprops = value; }
        }

        private string salepropss;
        /// <summary>
        /// Optional, 1 to 1024 characters.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "saleprops", paramType: typeof(string), paramMinLength: 1, paramMaxLength: 1024, paramDesc: "", paramFormat: "{0}", allowNull: true, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public string Saleprops
        {
            get { return salepropss; }
            set { salepropss = value; }
        }

        private string sContact;
        /// <summary>
        /// Required, 2 to 40 characters.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "scontact", paramType: typeof(string), paramMinLength: 2, paramMaxLength: 40, paramDesc: "", paramFormat: "{0}", allowNull: false, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public string SContact
        {
            get { return sContact; }
            set { sContact = value; }
        }
        
        private int? subClass;
        /// <summary>
        /// A required nullable int with bounds 1 to 2; PostType below has the same bounds.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "subclass", paramType: typeof(Nullable<int>), paramMinLength: 1, paramMaxLength: 2, paramDesc: "", paramFormat: "{0}", allowNull: false, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public int? SubClass
        {
            get { return subClass; }
            set { subClass = value; }
        }

        private int? postType;
        [MireVoRequestParameter(alias: "", paramKey: "post_type", paramType: typeof(Nullable<int>), paramMinLength: 1, paramMaxLength: 2, paramDesc: "", paramFormat: "{0}", allowNull: false, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public int? PostType
        {
            get { return postType; }
            set { postType = value; }
        }

        private string tempName;
        /// <summary>
        /// The only other parameter with a minimum of 0 besides post_fee, and unlike post_fee it
        /// allows null.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "temp_name", paramType: typeof(string), paramMinLength: 0, paramMaxLength: 10, paramDesc: "", paramFormat: "{0}", allowNull: true, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public string TempName
        {
            get { return tempName; }
            set { tempName = value; }
        }
        
        private int? tempType;
        /// <summary>
        /// An optional nullable int with bounds 1 to 2.
        /// </summary>
        [MireVoRequestParameter(alias: "", paramKey: "temp_type", paramType: typeof(Nullable<int>), paramMinLength: 1, paramMaxLength: 2, paramDesc: "", paramFormat: "{0}", allowNull: true, paramRegExp: "", paramRegDesc: "", isMD5: false)]
        public int? TempType
        {
            get { return tempType; }
            set { tempType = value; }
        }
    }
}

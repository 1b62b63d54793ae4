/*
 * Holds one shop item as listed or queried, serialised to XML under "shoplist" and usable as a
 * response list item. Most numeric and flag values are kept twice. A string backing property is
 * mapped to a response key with SkipOutput. A typed XmlIgnore'd view of the same key parses that
 * string on each read and overwrites it on set. Parse failures fall back to a default instead of
 * throwing. The three fee accessors split PostFee on '|'. ConvertQueryResponse fills an item from
 * a field dictionary, routing typed values through the typed setters so that the string forms end
 * up populated.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;

using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex.desktop.fenxiao.service.model.shop {
    [Serializable, XmlRoot(ElementName = "shoplist")]
    public class ShopItem : IMireVoResponseListFieldItem {

        ///是否已经选中（XML格式输出的时候需要忽略该属性）
        private bool _isSelected = false;
        /// <summary>
        /// Carries no response-field mapping and is excluded from XML, so it lives only in memory
        /// for selection state.
        /// </summary>
        [XmlIgnore]
        public bool IsSelected {
            get { return _isSelected; }
            set { _isSelected = value; }
        }
        /// 商品编号
        private string _wid;
        [MireVoResponseField("wid", typeof(string))]
        public string WId {
            get { return _wid; }
            set { _wid = value; }
        }
        /// 拥有者ID
        private string _owner;
        [MireVoResponseField("owner", typeof(string), AllowNull = true)]
        public string Owner {
            get { return _owner; }
            set { _owner = value; }
        }
        /// 商品名称
        private string _title;
        [MireVoResponseField("title", typeof(string), NeedUrlDecode = true)]
        public string Title {
            get { return _title; }
            set { _title = value; }
        }
        /// 进货价(放到内存里面)
        private string _inPriceString;
        /// <summary>
        /// Raw price text from the response. SkipOutput is set on this entry, while the typed
        /// InPrice below carries the same "inprice" key.
        /// </summary>
        [MireVoResponseField("inprice", typeof(string), SkipOutput = true, AllowNull = true)]
        public string InPriceString {
            get { return _inPriceString; }
            set { _inPriceString = value; }
        }
        ///进货价
        [MireVoResponseField("inprice", typeof(double))]
        [XmlIgnore]
        public double InPrice {
            // An unparseable or null string reads as 0. Parsing uses the current culture, as does
            // the setter's ToString, so the two agree on one machine.
            get { double _d; return double.TryParse(this.InPriceString, out _d) ? _d : 0d; }
            set { this.InPriceString = value.ToString(); }
        }
        ///卖价（放在内存中）
        private string _outPriceString;
        [MireVoResponseField("outprice", typeof(string), AllowNull = true, SkipOutput = true)]
        public string OutPriceString {
            get { return _outPriceString; }
            set { _outPriceString = value; }
        }
        ///卖价
        [MireVoResponseField("outprice", typeof(string))]
        [XmlIgnore]
        public double OutPrice {
            // Same scheme as InPrice: "12.5" reads as 12.5, and a missing or bad value reads as 0.
            // The mapping attribute above declares string for this double property.
            get { double _d; return double.TryParse(this.OutPriceString, out _d) ? _d : 0d; }
            set { this.OutPriceString = value.ToString(); }
        }
        ///库存（存放在内存中）
        private string _numString;
        [MireVoResponseField("num", typeof(string), SkipOutput = true, AllowNull = true)]
        public string NumString {
            get { return _numString; }
            set { _numString = value; }
        }
        //库存(内存实际表示)
        [MireVoResponseField("num", typeof(string))]
        [XmlIgnore]
        public int Num {
            // Null or non-numeric stock text reads as 0, so a stock of zero and an unparsed value
            // look the same.
            get { int _num; return int.TryParse(this.NumString, out _num) ? _num : 0; }
            set { this.NumString = value.ToString(); }
        }
        /// 描述
        private string _desc;
        [MireVoResponseField("desc", typeof(string), NeedUrlDecode = true)]
        public string Desc {
            get { return _desc; }
            set { _desc = value; }
        }
        ///服装类型编号从TOP平台请求回来时候是int类型（存储在内存CidString中）
        private string _cidString;
        [MireVoResponseField("cid", typeof(string), SkipOutput = true, AllowNull = true)]
        public string CidString {
            get { return _cidString; }
            set { _cidString = value; }
        }
        [MireVoResponseField("cid", typeof(int))]
        [XmlIgnore]
        public int Cid {
            // Unlike the other typed views, the fallback here is -1. However,
            // ConvertQueryResponse's default of 0 is written as "0", so a missing "cid" key ends
            // up reading 0, not -1.
            get { int _cid; return int.TryParse(this.CidString, out _cid) ? _cid : -1; }
            set { this.CidString = value.ToString(); }
        }
        /// 图片
        private string _image;
        [MireVoResponseField("image", typeof(string))]
        public string Image {
            get { return _image; }
            set { _image = value; }
        }
        /// 发货城市所在省份
        private string _province;
        [MireVoResponseField("province", typeof(string), NeedUrlDecode = true)]
        public string Province {
            get { return _province; }
            set { _province = value; }
        }
        /// 发货城市
        private string _city;
        [MireVoResponseField("city", typeof(string), NeedUrlDecode = true)]
        public string City {
            get { return _city; }
            set { _city = value; }
        }
        /// 宝贝邮费
        private string _postFee;
        [MireVoResponseField("post_fee", typeof(string))]
        public string PostFee {
            get { return _postFee; }
            set { _postFee = value; }
        }
        /// 颜色
        private string _color;
        [MireVoResponseField("color", typeof(string), NeedUrlDecode = true)]
        public string Color {
            get { return _color; }
            set { _color = value; }
        }
        /// 尺寸
        private string _size;
        [MireVoResponseField("size", typeof(string), AllowNull = true)]
        public string Size {
            get { return _size; }
            set { _size = value; }
        }
        /// 联系人
        private string _scontact;
        [MireVoResponseField("scontact", typeof(string), NeedUrlDecode = true)]
        public string SContact {
            get { return _scontact; }
            set { _scontact = value; }
        }
        /// 二级类目
        private int _subClass;
        /// <summary>
        /// SubClass, PostType and TempType are stored directly as int, with no string backing.
        /// </summary>
        [MireVoResponseField("subclass", typeof(int))]
        public int SubClass {
            get { return _subClass; }
            set { _subClass = value; }
        }
        /// 邮寄类型
        private int _postType;
        [MireVoResponseField("posttype", typeof(int))]
        public int PostType {
            get { return _postType; }
            set { _postType = value; }
        }
        /// 运费模板名称
        private string _tempName;
        [MireVoResponseField("tempname", typeof(string))]
        public string TempName {
            get { return _tempName; }
            set { _tempName = value; }
        }
        /// 销售规格
        private string _saleprops;
        [MireVoResponseField("saleprops", typeof(string))]
        public string Saleprops {
            get { return _saleprops; }
            set { _saleprops = value; }
        }
        /// 自定义属性
        private string _impprops;
        [MireVoResponseField("impprops", typeof(string))]
        public string Impprops {
            get { return _impprops; }
            set { _impprops = value; }
        }
        /// 店铺内分类ID
        private string _tbCid;
        [MireVoResponseField("tb_cid", typeof(string))]
        public string TbCid {
            get { return _tbCid; }
            set { _tbCid = value; }
        }
        /// 运费模板类型：1、使用宝贝邮费；2、使用运费模板
        private int _tempType;
        [MireVoResponseField("temptype", typeof(int))]
        public int TempType {
            get { return _tempType; }
            set { _tempType = value; }
        }
        /// 上下架状态
        private string _shelvesString;
        /// <summary>
        /// Raw shelf-state text. The getter of Shelves below accepts either "1" or a true/false
        /// word.
        /// </summary>
        [MireVoResponseField("shelves", typeof(string), SkipOutput = true)]
        public string ShelvesString {
            get { return _shelvesString; }
            set { _shelvesString = value; }
        }
        ///上下架状态
        [MireVoResponseField("shelves", typeof(bool))]
        [XmlIgnore]
        public bool Shelves{
            // "1" or any case of "true" reads as on shelf; "0", "false", null or other text reads
            // as off.
            get { bool _shelves; return this.ShelvesString == "1" || (bool.TryParse(this.ShelvesString, out _shelves) && _shelves); }
            // Always writes "1" or "0", even if the value originally arrived as "true"/"false".
            set { this.ShelvesString = value ? "1" : "0"; }
        }
        /// 审核状态
        private string _examineString;
        [MireVoResponseField("examine", typeof(string), SkipOutput = true)]
        public string ExamineString {
            get { return _examineString; }
            set { _examineString = value; }
        }
        /// 审核状态
        [MireVoResponseField("examine", typeof(int))]
        [XmlIgnore]
        public int Examine { 
            // A non-numeric or null examine string reads as 0.
            get { int _examine; return int.TryParse(this.ExamineString, out _examine) ? _examine : 0; }
            set { this.ExamineString = value.ToString(); }
        }

        #region 拉收钱吧业务商品对应的三种邮费
        /// <summary>
        /// 获取平邮费
        /// </summary>
        [XmlIgnore]
        public string Express_Fee {
            // PostFee holds up to three '|'-separated fees. Part 0 is the surface-mail fee, and a
            // missing part yields an empty string. Split throws if PostFee is null.
            get { return this.PostFee.Split('|').GetValueOrDefault(0, string.Empty); }
        }
        /// <summary>
        /// 获取EMS费用
        /// </summary>
        [XmlIgnore]
        public string Ems_Fee {
            // Part 1 of PostFee. For "5|20" this gives "20", while Post_Fee gives "" because there
            // is no third part.
            get { return this.PostFee.Split('|').GetValueOrDefault(1, string.Empty); }
        }
        /// <summary>
        /// 获取商城运费
        /// </summary>
        [XmlIgnore]
        public string Post_Fee {
            // Part 2 of PostFee, the mall shipping fee.
            get { return this.PostFee.Split('|').GetValueOrDefault(2, string.Empty); }
        }
        #endregion

        /// <summary>
        /// Each cast unboxes, so each stored value must already have the target type; a numeric
        /// value held as a string throws InvalidCastException. String fields use "as string", so a
        /// non-string value becomes null instead of throwing. Typed setters such as InPrice, Num,
        /// Cid and Shelves convert back into their string forms.
        /// </summary>
        public static ShopItem ConvertQueryResponse(IDictionary<string, object> responseFields) {
            return new ShopItem() {
                TbCid = responseFields.GetValueOrDefault("tb_cid", string.Empty) as string,
                Impprops = responseFields.GetValueOrDefault("impprops", string.Empty) as string,
                Saleprops = responseFields.GetValueOrDefault("saleprops", string.Empty) as string,
                Cid = (int)responseFields.GetValueOrDefault("cid", 0),
                Color = responseFields.GetValueOrDefault("color", string.Empty) as string,
                Desc = responseFields.GetValueOrDefault("desc", string.Empty) as string,
                Image = responseFields.GetValueOrDefault("image", string.Empty) as string,
                InPrice = (double)responseFields.GetValueOrDefault("inprice", 0d),
                OutPrice = (double)responseFields.GetValueOrDefault("outprice", 0d),
                Num = (int)responseFields.GetValueOrDefault("num", 0),
                PostFee = responseFields.GetValueOrDefault("post_fee", string.Empty) as string,
                PostType = (int)responseFields.GetValueOrDefault("posttype", 0),
                Province = responseFields.GetValueOrDefault("province", string.Empty) as string,
                City = responseFields.GetValueOrDefault("city", string.Empty) as string,
                SContact = responseFields.GetValueOrDefault("scontact", string.Empty) as string,
                Size = responseFields.GetValueOrDefault("size", string.Empty) as string,
                SubClass = (int)responseFields.GetValueOrDefault("subclass", 0),
                TempName = responseFields.GetValueOrDefault("tempname", string.Empty) as string,
                TempType = (int)responseFields.GetValueOrDefault("temptype", 0),
                Title = responseFields.GetValueOrDefault("title", string.Empty) as string,
                WId = responseFields.GetValueOrDefault("wid", string.Empty) as string,
                Owner = responseFields.GetValueOrDefault("owner", string.Empty) as string,
                Shelves = (bool)responseFields.GetValueOrDefault("shelves", false),
                Examine = (int)responseFields.GetValueOrDefault("examine", 0)
            };
        }
    }
}

/*
 * Holds one item's details as returned by the shop service, and XmlSerializer writes it under a
 * shopinfo root. Several numeric and boolean fields are stored twice under one field name. A
 * string property keeps the raw text and is the only copy XmlSerializer writes. A typed property
 * marked XmlIgnore parses that string on read and rewrites it on set, and its getter falls back to
 * a fixed default instead of throwing on bad text. GetStatusCode turns the inherited status value
 * into the shop status enum.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.shop
{
    /// <summary>
    /// 商品详情的返回.
    /// </summary>
    [Serializable]
    [XmlRoot("shopinfo")]
    public class ItemQueryResponse : MireVoResponse<ShopResponseStatusCode>
    {
        /// <summary>
        /// 商品Id.
        /// </summary>
        [MireVoResponseField("wid", typeof(string), false, false, "")]
        public string WId
        {
            get; set;
        }

        /// <summary>
        /// 商品标题.
        /// </summary>
        [MireVoResponseField("title", typeof(string), false, false, "", NeedUrlDecode = true)]
        public string Title
        {
            get; set;
        }

        /// <summary>
        /// 商品的进价.
        /// </summary>
        [MireVoResponseField("inprice", typeof(string), false, false, "", SkipOutput = true, AllowNull = true)]
        public string InPriceString
        {
            // This holds the raw text of the purchase price. The typed InPrice below reads and
            // writes through it, so this string is the only stored copy.
            get; set;
        }

        /// <summary>
        /// 商品的进价.
        /// </summary>
        [MireVoResponseField("inprice", typeof(double), false, false, "")]
        [XmlIgnore]
        public double InPrice
        {
            // InPriceString is parsed with double.TryParse in the current culture. Null, empty or
            // malformed text such as "abc" yields 0, so a missing price and a real zero price look
            // the same here.
            get
            {
                double result;
                if (double.TryParse(this.InPriceString,out result))
                {
                    return result;
                }
                return 0;
            }
            set
            {
                // The value is written back with ToString in the current culture, so it
                // round-trips through the getter only while the culture stays the same. For
                // example, 12.5 is stored as "12,5" under a culture that uses a comma as the
                // decimal separator.
                this.InPriceString = value.ToString();
            }
        }

        /// <summary>
        /// 商品的出价.
        /// </summary>
        [MireVoResponseField("outprice", typeof(string), false, false, "", SkipOutput = true, AllowNull = true)]
        public string OutPriceString
        {
            get; set;
        }

        /// <summary>
        /// 商品的出价.
        /// </summary>
        [MireVoResponseField("outprice", typeof(double), false, false, "")]
        [XmlIgnore]
        public double OutPrice
        {
            // This uses the same parse-with-fallback as InPrice, so an unparsable or null
            // OutPriceString gives 0.
            get
            {
                double result;
                if (double.TryParse(this.OutPriceString, out result))
                {
                    return result;
                }
                return 0;
            }
            set
            {
                this.OutPriceString = value.ToString();
            }
        }

        /// <summary>
        /// 商品数量。.
        /// </summary>
        [MireVoResponseField("num", typeof(string), false, false, "", SkipOutput = true, AllowNull = true)]
        public string NumString
        {
            get; set;
        }

        /// <summary>
        /// 商品数量
        /// </summary>
        [MireVoResponseField("num", typeof(int), false, false, "")]
        [XmlIgnore]
        public int Num
        {
            // int.TryParse rejects fractional text, so a NumString of "3.0" reads as 0 rather than
            // 3.
            get
            {
                int result;
                if (int.TryParse(this.NumString, out result))
                {
                    return result;
                }
                return 0;
            }
            set
            {
                // The integer is stored as plain text, for example 5 becomes "5", which the getter
                // parses straight back.
                this.NumString = value.ToString();
            }
        }

        /// <summary>
        /// 商品描述.
        /// </summary>
        [MireVoResponseField("desc", typeof(string), false, false, "", NeedUrlDecode = true)]
        public string Desc
        {
            get; set;
        }

        /// <summary>
        /// 显示在掌柜下哪个分类下.
        /// </summary>
        [MireVoResponseField("cid", typeof(string), false, false, "", SkipOutput = true, AllowNull = true)]
        public string CidString
        {
            get; set;
        }

        /// <summary>
        ///显示在掌柜下哪个分类下.
        /// </summary>
        [MireVoResponseField("cid", typeof(int), false, false, "")]
        [XmlIgnore]
        public int Cid
        {
            // Unlike the other typed getters, an unparsable or null CidString falls back to -1.
            // This keeps a parsed category of 0 distinct from a missing one.
            get
            {
                int result;
                if (int.TryParse(this.CidString, out result))
                {
                    return result;
                }
                return -1;
            }
            set
            {
                this.CidString = value.ToString();
            }
        }

        /// <summary>
        /// 商品主图.
        /// </summary>
        [MireVoResponseField("image", typeof(string), false, false, "")]
        public string Image
        {
            get; set;
        }

        /// <summary>
        /// 掌柜所在的省份.
        /// </summary>
        [MireVoResponseField("province", typeof(string), false, false, "", NeedUrlDecode = true)]
        public string Province
        {
            get; set;
        }

        /// <summary>
        /// 掌柜所在的城市.
        /// </summary>
        [MireVoResponseField("city", typeof(string), false, false, "", NeedUrlDecode = true)]
        public string City
        {
            get; set;
        }

        /// <summary>
        /// 商品的运费.
        /// </summary>
        [MireVoResponseField("post_fee", typeof(string), false, false, "")]
        public string PostFee
        {
            get; set;
        }

        /// <summary>
        /// 商品颜色的可选值，由掌柜进行选择，采用key:value;的方式提交.
        /// </summary>
        [MireVoResponseField("color", typeof(string), false, false, "", NeedUrlDecode = true)]
        public string Color
        {
            get; set;
        }

        /// <summary>
        /// 商品尺寸的可选值，由掌柜进行选择，采用key:value;的方式提交.
        /// </summary>
        [MireVoResponseField("size", typeof(string), false, false, "", NeedUrlDecode = true)]
        public string Size
        {
            get; set;
        }

        /// <summary>
        /// 商品的客服ID，由掌柜进行选择，采用key:value;的方式提交.
        /// </summary>
        [MireVoResponseField("scontact", typeof(string), false, false, "", NeedUrlDecode = true)]
        public string SContact
        {
            get; set;
        }

        /// <summary>
        /// “秒杀”,“赠品”
        /// </summary>
        [MireVoResponseField("subclass", typeof(int), false, false, "")]
        public int SubClass
        {
            // SubClass and PostType are plain ints with no string twin, so they have no parse
            // fallback of their own.
            get; set;
        }

        /// <summary>
        /// 商品的邮费类型.
        /// </summary>
        [MireVoResponseField("posttype", typeof(int), false, false, "")]
        public int PostType
        {
            get; set;
        }

        /// <summary>
        /// 运费模板名称.
        /// </summary>
        [MireVoResponseField("tempname", typeof(string), false, false, "", AllowNull = true, NeedUrlDecode = true)]
        public string TempName
        {
            get; set;
        }

        /// <summary>
        /// 运费模板类型.
        /// </summary>
        [MireVoResponseField("temptype", typeof(string), false, false, "", AllowNull = true, SkipOutput = true)]
        public string TempTypeString
        {
            get; set;
        }

        /// <summary>
        /// 运费模板类型.
        /// </summary>
        [MireVoResponseField("temptype", typeof(int), false, false, "")]
        [XmlIgnore]
        public int TempType
        {
            // TempType falls back to 0 when TempTypeString is null or is not an integer, the same
            // as Num.
            get
            {
                int result;
                if (int.TryParse(this.TempTypeString, out result))
                {
                    return result;
                }
                return 0;
            }
            set
            {
                this.TempTypeString = value.ToString();
            }
        }

        /// <summary>
        /// 表示废弃.
        /// </summary>
        [MireVoResponseField("owner", typeof(string), false, false, "", AllowNull = true)]
        public string Owner
        {
            get; set;
        }

        /// <summary>
        /// 商品类目ID.
        /// </summary>
        [MireVoResponseField("tb_cid", typeof(string), false, false, "")]
        public string TbCid
        {
            get; set;
        }

        /// <summary>
        /// 商品的销售属性 .
        /// </summary>
        [MireVoResponseField("saleprops", typeof(string), false, false, "")]
        public string Saleprops
        {
            get; set;
        }

        /// <summary>
        /// 商品的关键属性.
        /// </summary>
        [MireVoResponseField("impprops", typeof(string), false, false, "")]
        public string Impprops
        {
            get; set;
        }

        /// <summary>
        /// 商品是否上架.
        /// </summary>
        [MireVoResponseField("shelves", typeof(string), false, false, "", SkipOutput = true)]
        public string ShelvesString
        {
            get; set;
        }

        /// <summary>
        ///  商品是否上架.
        /// </summary>
        [MireVoResponseField("shelves", typeof(bool), false, false, "")]
        [XmlIgnore]
        public bool Shelves
        {
            // Two spellings count as true: the exact text "1", which is checked first, and
            // anything bool.TryParse accepts, such as "true" or "True". Every other value reads as
            // false, including "0", null and "yes".
            get
            {
                if (this.ShelvesString == "1")
                {
                    return true;
                }
                bool result;
                if (bool.TryParse(this.ShelvesString, out result))
                {
                    return result;
                }
                return false;
            }
            set
            {
                // The setter always writes the numeric form "1" or "0", never "true" or "false". A
                // true value therefore reads back through the "1" check, and a false one reaches
                // the final false fallback.
                this.ShelvesString = value ? "1" : "0";
            }
        }

        /// <summary>
        /// 商品的审核状态.
        /// </summary>
        [MireVoResponseField("examine", typeof(string), false, false, "", SkipOutput = true)]
        public string ExamineString
        {
            get; set;
        }

        /// <summary>
        ///商品的审核状态. 
        /// </summary>
        [MireVoResponseField("examine", typeof(int), false, false, "")]
        [XmlIgnore]
        public int Examine
        {
            // An unparsable or null ExamineString reads as 0, the same value that a real examine
            // status of 0 gives.
            get
            {
                int result;
                if (int.TryParse(this.ExamineString, out result))
                {
                    return result;
                }
                return 0;
            }
            set
            {
                // The integer is stored as its decimal text, for example 2 becomes "2", which the
                // getter parses back unchanged.
                this.ExamineString = value.ToString();
            }
        }

        /// <summary>
        /// Converts the inherited Status value to ShopResponseStatusCode with a plain enum cast.
        /// </summary>
        public override ShopResponseStatusCode GetStatusCode()
        {
            return (ShopResponseStatusCode)this.Status;
        }
    }
}

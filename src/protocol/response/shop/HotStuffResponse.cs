/*
 * Maps the recommended-items XML answer rooted at shopinfo. The shoplists element becomes an
 * observable list of ShopItem, and totalnum is read both as raw text and as a number. After the
 * fields are filled, InitSpecialFields lets each ShopItem set up its own fields, and GetStatusCode
 * reads the inherited Status as a ShopResponseStatusCode. Other sample elements, such as the page
 * text, have no property here.
 */
using System;

using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.model.shop;
using System.Collections.ObjectModel;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.shop
{
    ///<remarks>
    /// File Responsed Desc
    /// 
    /// <?xml version="1.0" encoding="utf-8"?>
    /// <shopinfo>
    /// <provincename></provincename>
    /// <totalnum>12</totalnum>
    /// <p>1/1</p>
    /// <errno>200</errno>
    /// <msg>推荐商品列表查询成功</msg>
    /// <shoplists>
    /// <shoplist>
    /// <id>643577216570167</id>
    /// <num_iid>27979880011</num_iid>
    /// <title><![CDATA[美特斯邦威外套 秋冬新款 男装 秋冬装制服外套 K1142518]]></title>
    /// <pic_url><![CDATA[http://img02.taobaocdn.com/imgextra/i2/292560324201888712/T1rKRFXyJeXXXXXXXX_!!0-item_pic.jpg]]></pic_url>
    /// <price>210</price>
    /// <storenum>68</storenum>
    /// <hotsell>0</hotsell>
    /// </shoplist>
    /// <shoplist>
    /// <id>566233614005915</id>
    /// <num_iid>16001630205</num_iid>
    /// <title><![CDATA[CANDYWHIGHT2011春新款修身都市薄款拼接小香风毛呢外套]]></title>
    /// <pic_url><![CDATA[http://img04.taobaocdn.com/imgextra/i4/63185295/T2s01fXgFdXXXXXXXX_!!0-item_pic.jpg]]></pic_url>
    /// <price>99.00</price>
    /// <storenum>520</storenum>
    /// <hotsell>0</hotsell>
    /// </shoplist>
    /// </shoplists>
    /// </shopinfo>
    /// </remarks>
    [XmlRoot("shopinfo")]
    [Serializable]
    public class HotStuffResponse : MireVoResponse<ShopResponseStatusCode>
    {
        private ObservableCollection<ShopItem> _shopList;
        /// <summary>
        /// Two attributes name the list. The MireVo one reads the shoplists container, and
        /// XmlArrayItem makes each entry a shoplist element during XML serialization.
        /// </summary>
        [MireVoResponseListField("shoplists", false, false)]
        [XmlArrayItem("shoplist", typeof(ShopItem))]
        public ObservableCollection<ShopItem> ShopList
        {
            get { return _shopList; }
            set { _shopList = value; }
        }
        private String _total_results;
        /// <summary>
        /// The raw totalnum text may be null (AllowNull) and is kept out of output (SkipOutput).
        /// The Int32 property below maps the same key.
        /// </summary>
        [MireVoResponseField("totalnum", typeof(String), false, false, "", false, false, false,
            SkipOutput = true,

            AllowNull = true
        )]
        public String TotalResultsString
        {
            get { return _total_results; }
            set { _total_results = value; }
        }
        [XmlIgnore]
        [MireVoResponseField("totalnum", typeof(Int32), false, false, "", false, false, false)]
        public Int32 TotalResults
        {
            get
            {
                // Parses the raw text each time and falls back to 0: "12" gives 12, while null or
                // "1/1" gives 0.
                Int32 cast;
                if (Int32.TryParse(this.TotalResultsString, out cast))
                {
                    return cast;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                this.TotalResultsString = value.ToString();
            }
        }

        public override ShopResponseStatusCode GetStatusCode()
        {
            // The numeric Status is cast straight to the enum. A value with no named member still
            // casts without error.
            return (ShopResponseStatusCode)Status;
        }

        public override void InitSpecialFields()
        {
            // ShopList must be set before this runs, because foreach over a null collection throws
            // NullReferenceException. An empty list does nothing.
            foreach (ShopItem item in this.ShopList)
            {
                item.InitFields();
            }
        }
    }

}

/*
 * Maps the item search answer rooted at shopinfo into a ShopItem list plus a total count. The
 * count is read from total_results rather than the totalnum used by HotStuffResponse. The MireVo
 * field attributes fill the properties. InitSpecialFields then asks each item to initialise its
 * own fields, and GetStatusCode reads the inherited Status as a ShopResponseStatusCode.
 */
using System;

using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.model.shop;
using System.Collections.ObjectModel;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.shop
{
    ///<remarks>
    /// Response style
    /// 
    /// <?xml version="1.0" encoding="UTF-8"?>
    /// <shopinfo>
    /// <total_results>2</total_results>
    /// <errno>200</errno>
    /// <msg>天猫商品列表查询成功!</msg>
    ///     <lists>
    ///         <list>
    ///             <id>601660875153243</id>
    ///             <num_iid>13254805992</num_iid>
    ///             <ValueAttr>7:28341;8301152:27749</ValueAttr>
    ///             <title><![CDATA[新about you 系列 2011夏季 八分袖A字衬衫裙]]></title>
    ///             <pic_url><![CDATA[http://img01.taobaocdn.com/imgU/sitekit/2222/bc/2c/SitekitCenter_photogallery_4b9469223745352abc80ce095086ea03.jpg]]></pic_url>
    ///             <storenum>214</storenum>
    ///             <desc><![CDATA[满300减50，满500减80，新about you 系列 2011夏季 八分袖A字衬衫裙 服饰搭配灵感：轻松的蝙蝠袖给人精心搭配的印象●颜色：米色、白色●系列：About You●面料：60%棉、40%涤纶●尺码（适合欧洲体型）：42、44、46、48、50●无材质说明。]]></desc>
    ///             <hstatus>1</hstatus>
    ///             <hotsell>0</hotsell>
    ///         </list>
    ///    </lists>
    /// </shopinfo>
    /// </remarks>
    [XmlRoot("shopinfo")]
    [Serializable]
    public class ItemDimSearchResponse : MireVoResponse<ShopResponseStatusCode>
    {
        private ObservableCollection<ShopItem> _shopList;

        /// <summary>
        /// The list is read from the shoplists container, and XmlArrayItem names each serialized
        /// entry shoplist.
        /// </summary>
        [XmlArrayItem("shoplist", typeof(ShopItem))]
        [MireVoResponseListField("shoplists", false, false)]
        public ObservableCollection<ShopItem> ShopList
        {
            get { return _shopList; }
            set { _shopList = value; }
        }

        private String _total_results;
        /// <summary>
        /// Kept as raw text that may be null and is excluded from output. The Int32 view below
        /// shares the total_results key.
        /// </summary>
        [MireVoResponseField("total_results", typeof(String), false, false, "", false, false, false,
            SkipOutput = true,
            AllowNull = true
        )]
        public String TotalResultsString
        {
            get { return _total_results; }
            set { _total_results = value; }
        }
        [XmlIgnore]
        [MireVoResponseField("total_results", typeof(Int32), false, false, "", false, false, false)]
        public Int32 TotalResults
        {
            get
            {
                // Returns 0 whenever the text is null or not an integer: "2" gives 2 and "" gives
                // 0. Setting 5 stores "5".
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
            return (ShopResponseStatusCode)Status;
        }

        public override void InitSpecialFields()
        {
            // Calls InitFields on each item in list order. A null ShopList makes the foreach throw
            // NullReferenceException; an empty one does nothing.
            foreach (ShopItem item in this.ShopList)
            {
                item.InitFields();
            }
        }
    }
}

/*
 * Holds a hot-brand reply under the XML root shopinfo: a list of BrandItem entries and the total
 * result count.
 */
using cn.fennonex.desktop.fenxiao.service.model.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.utils;
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
namespace cn.fennonex.desktop.fenxiao.service.protocol.response.shop
{
    /// <summary>
    /// 热销品牌响应
    /// </summary>
    [Serializable, XmlRoot("shopinfo")]
    public class HotBrandResponse : MireVoResponse<ShopResponseStatusCode>
    {
        /// <summary>
        /// Each list entry is an XML element named shoplist of type BrandItem, and the list field
        /// is named shoplists.
        /// </summary>
        private ObservableCollection<BrandItem> _shopList;
        /// <summary>
        /// 热销品牌列表(按成交笔数排序)
        /// </summary>
        [XmlArrayItem(typeof(BrandItem), ElementName = "shoplist")]
        [MireVoResponseListField("shoplists", false, false)]
        public ObservableCollection<BrandItem> ShopList
        {
            get { return _shopList; }
            set { _shopList = value; }
        }
        /// <summary>
        /// Raw totalnum text, null by default; TotalResults parses it and writes it back.
        /// </summary>
        private String _totalResults = null;
        /// <summary>
        /// 返回结果个数字符串
        /// </summary>
        [MireVoResponseField("totalnum", typeof(String), SkipOutput = true, AllowNull = true)]
        public String TotalResultsString
        {
            get { return _totalResults; }
            set { _totalResults = value; }
        }
        /// <summary>
        /// 返回结果个数
        /// </summary>
        [MireVoResponseField("totalnum", typeof(int))]
        [XmlIgnore]
        public int TotalResults
        {
            get
            {
                int ret;
                // Parses the raw string: "15" gives 15, while null, empty or "n/a" give 0.
                return int.TryParse(_totalResults, out ret) ? ret : 0;
            }
            set
            {
                // Setting 15 stores "15", so the string and int views stay in step.
                _totalResults = value.ToString();
            }
        }
        public override ShopResponseStatusCode GetStatusCode()
        {
            return (ShopResponseStatusCode)Status;
        }
        public override void InitSpecialFields()
        {
            // ShopList must be set before this runs, because a null list throws here. Each
            // BrandItem's InitFields is then called in list order.
            foreach (var item in ShopList)
            {
                item.InitFields();
            }

        }
    }
}

/*
 * Holds a shop item search result read from a shopinfo XML root: a list of ShopItem entries and a
 * total count. The count is stored once as text in totalResultsString and exposed two ways, as the
 * raw string and as an Int32 parsed on each read. InitSpecialFields calls InitFields on every item
 * in the list.
 */
using System;

using System.Xml.Serialization;

using System.Collections.ObjectModel;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.shop
{
    [Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "shopinfo")]
    public class ItemsearchResponse : MireVoResponse<cn.fennonex.desktop.fenxiao.service.protocol.status.ShopResponseStatusCode>
    {
        private ObservableCollection<cn.fennonex.desktop.fenxiao.service.model.shop.ShopItem> shopList;
        /// <summary>
        /// Each list element is serialized under the element name shoplist.
        /// </summary>
        [XmlArrayItem("shoplist", typeof(cn.fennonex.desktop.fenxiao.service.model.shop.ShopItem))]
        [cn.fennonex.desktop.fenxiao.service.protocol.response.MireVoResponseListFieldAttribute("shoplists", false, false)]
        public ObservableCollection<cn.fennonex.desktop.fenxiao.service.model.shop.ShopItem> ShopList
        {
            get { return shopList; }
            set { shopList = value; }
        }

        private string totalResultsString;
        /// <summary>
        /// Both count properties use the key total_results. This one is marked SkipOutput and
        /// AllowNull, while the Int32 one is XmlIgnore, so XML fills only this string.
        /// </summary>
        [cn.fennonex.desktop.fenxiao.service.protocol.response.MireVoResponseFieldAttribute("total_results", typeof(string), false, false, "", false, false, false, SkipOutput = true, AllowNull = true)]
        public string TotalResultsString
        {
            get { return totalResultsString; }
            set { totalResultsString = value; }
        }

        [cn.fennonex.desktop.fenxiao.service.protocol.response.MireVoResponseFieldAttribute("total_results", typeof(Int32), false, false, "", false, false, false)]
        [XmlIgnore]
        public Int32 TotalResults
        {
            get
            {
                Int32 value = 0;
                // TryParse leaves value at 0 on failure, so both branches return the right result.
                // For example, "37" gives 37, while null or "12a" give 0.
                if (Int32.TryParse(totalResultsString, out value))
                    return value;
                else
                    return value;
            }
            set
            {
                // Assigning the Int32 stores its decimal text, so reading TotalResultsString
                // afterwards returns, for example, "37".
                totalResultsString = value.ToString();
            }
        }

        public override cn.fennonex.desktop.fenxiao.service.protocol.status.ShopResponseStatusCode GetStatusCode()
        {
            return (cn.fennonex.desktop.fenxiao.service.protocol.status.ShopResponseStatusCode)Status;
        }

        public override void InitSpecialFields()
        {
            // ShopList must be non-null here, or the foreach throws NullReferenceException.
            foreach (cn.fennonex.desktop.fenxiao.service.model.shop.ShopItem item in ShopList)
            {
                item.InitFields();
            }
        }
    }
}

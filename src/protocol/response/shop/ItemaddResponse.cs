/*
 * Response read from a shopinfo XML root after adding an item. It carries the new item's id in
 * WId, read from the wid element, and casts the inherited Status to ShopResponseStatusCode.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.shop
{
    /// <summary>
    /// 发布新商品的返回数据，带回新商品编号
    /// </summary>
    [XmlRoot("shopinfo")]
    [Serializable]
    public class ItemaddResponse : MireVoResponse<ShopResponseStatusCode>
    {
        /// <summary>
        /// 新商品编号
        /// </summary>
        [MireVoResponseField("wid", typeof(string))]
        public string WId { get; set; }

        public override ShopResponseStatusCode GetStatusCode()
        {
            return (ShopResponseStatusCode)this.Status;
        }
    }
}

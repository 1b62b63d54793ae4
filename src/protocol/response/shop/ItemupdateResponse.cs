/*
 * Defines the response for the one-click listing change, read from a shopinfo XML root, with no
 * fields beyond its MireVoResponse base.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
namespace cn.fennonex.desktop.fenxiao.service.protocol.response.shop
{
    /// <summary>
    /// 商品一键上下架操作的响应类
    /// </summary>
    [Serializable]
    [XmlRoot("shopinfo")]
    public class ItemupdateResponse : MireVoResponse<cn.fennonex.desktop.fenxiao.service.protocol.status.ShopResponseStatusCode>
    {
        public override ShopResponseStatusCode GetStatusCode()
        {
            // Casts the inherited Status to the shop status enum.
            return (ShopResponseStatusCode)this.Status;
        }

    }

}

/*
 * A shop response read from an XML root named shopinfo, declaring no fields beyond its base type.
 * GetStatusCode casts the inherited Status to ShopResponseStatusCode.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.shop
{
    [Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "shopinfo")]
    public class ItemauResponse : MireVoResponse<cn.fennonex.desktop.fenxiao.service.protocol.status.ShopResponseStatusCode>
    {
        public override cn.fennonex.desktop.fenxiao.service.protocol.status.ShopResponseStatusCode GetStatusCode()
        {
            return (cn.fennonex.desktop.fenxiao.service.protocol.status.ShopResponseStatusCode)Status;
        }
    }
}

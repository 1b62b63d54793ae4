/*
 * Reply to a batch item take-down, read from shopinfo XML. Beyond the base reply it only casts
 * Status to a shop status code.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.shop
{
    /// <summary>
    /// 批量下架商品返回类
    /// </summary>
    /// <history>
    /// 09-02-23 创建
    /// </history>
    [Serializable]
    [XmlRoot("shopinfo")]
    public class ItemUpdownResponse: MireVoResponse<ShopResponseStatusCode>
    {
        #region 方法
        public override ShopResponseStatusCode GetStatusCode()
        {
            return (ShopResponseStatusCode)Status;
        }
        #endregion
    }
}

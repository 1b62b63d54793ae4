/*
 * Reply to a batch item delete, read from XML rooted at shopinfo. It adds no fields and only
 * exposes the status as a shop status code.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.shop
{
    /// <summary>
    /// 批量商品删除返回类
    /// </summary>
    /// <history>
    /// 09-03-18 创建
    /// </history>
    [Serializable]
    [XmlRoot("shopinfo")]
    public class ItemDeleteResponse : MireVoResponse<ShopResponseStatusCode>
    {

        #region 方法
        public override ShopResponseStatusCode GetStatusCode()
        {
            return (ShopResponseStatusCode)Status;
        }
        #endregion
    }
}

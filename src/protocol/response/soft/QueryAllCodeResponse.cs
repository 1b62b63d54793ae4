/*
 * Holds a reply under the XML root softinfo that lists activation codes, and reads its status as a
 * soft status code.
 */
using cn.fennonex.desktop.fenxiao.service.model.activecode;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
namespace cn.fennonex.desktop.fenxiao.service.protocol.response.soft
{
    /// <summary>
    /// 查询所有激活码响应
    /// </summary>
    [Serializable, XmlRoot("softinfo")]
    public class QueryAllCodeResponse:MireVoResponse<SoftResponseStatusCode>
    {
        /// <summary>
        /// Each code is an XML element activelist of type ActiveCode, and the list field is named
        /// activelists.
        /// </summary>
        private ObservableCollection<ActiveCode> activeCodes;
        /// <summary>
        /// 所有未过有效期的激活码列表
        /// </summary>
        [MireVoResponseListField("activelists", false, false)]
        [XmlArrayItem(typeof(ActiveCode), ElementName = "activelist")]
        public ObservableCollection<ActiveCode> ActiveCodesList
        {
            get { return activeCodes; }
            set { activeCodes = value; }
        }
        public override SoftResponseStatusCode GetStatusCode()
        {
            // Status is cast directly, so a value outside the enum's names is kept as its number.
            return (SoftResponseStatusCode)Status;
        }
    }
}

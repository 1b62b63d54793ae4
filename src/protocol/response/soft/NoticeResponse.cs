/*
 * Maps a softinfo XML reply that holds a notice list and a text field. GetStatusCode reads the
 * inherited status as a SoftResponseStatusCode, and InitSpecialFields has each notice run its own
 * InitFields.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.model.soft;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.soft
{
    /// <summary>
    /// 获取最新公告的返回数据封包类
    /// </summary>
    [Serializable]
    [XmlRoot("softinfo")]
    public class NoticeResponse : MireVoResponse<SoftResponseStatusCode>
    {
        /// <summary>
        /// 公告列表
        /// </summary>
        [MireVoResponseListField("noticelists", false, false)]
        [XmlArrayItem("noticelist", typeof(Notice))]
        public ObservableCollection<Notice> NoticesList { get; set; }

        /// <summary>
        /// 公告文本
        /// </summary>
        [MireVoResponseField("text", typeof(string), false, false, "", false, false, false)]
        public string Text { get; set; }

        /// <summary>
        /// 获取返回封包的状态码信息
        /// </summary>
        /// <returns><see cref="SoftResponseStatusCode"/></returns>
        public override SoftResponseStatusCode GetStatusCode()
        {
            // The cast accepts any integer, including ones with no named code.
            return (SoftResponseStatusCode)this.Status;
        }

        /// <summary>
        /// 初始化特殊类型字段
        /// </summary>
        public override void InitSpecialFields()
        {
            // An empty list does nothing; a null NoticesList makes foreach throw
            // NullReferenceException.
            foreach (Notice account in NoticesList)
            {
                account.InitFields();
            }
        }
    }
}

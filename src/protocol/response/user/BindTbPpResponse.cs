/*
 * Defines the response for the binding check, read from a userinfo XML root. It adds a taobaoname
 * string and a tbcount integer, each declared through a MireVoResponseField attribute, and exposes
 * the inherited Status as UserResponseStatusCode.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
namespace cn.fennonex.desktop.fenxiao.service.protocol.response.user
{
    /// <summary>
    /// 淘宝拍拍绑定检测操作的响应类
    /// </summary>
    [Serializable]
    [XmlRoot("userinfo")]
    public class BindTbPpResponse : MireVoResponse<cn.fennonex.desktop.fenxiao.service.protocol.status.UserResponseStatusCode>
    {
        /**
         * 响应 taobaoname 参数的XMl类
         */
        private string taobaoname;
        /// <summary>
        /// 响应 taobaoname 属性
        /// </summary>
        [MireVoResponseField("taobaoname", typeof(string), false, false, "", false, false, false)]
        public string Taobaoname
        {
            get { return taobaoname; }
            set { taobaoname = value; }
        }

        /**
         * 响应 tbcount 参数的XMl类
         */
        private int tbCount;
        /// <summary>
        /// 响应 tbcount 属性
        /// </summary>
        [MireVoResponseField("tbcount", typeof(int), false, false, "", false, false, false)]
        public int TBcount
        {
            // tbCount is a non-nullable int, so it reads 0 until a value is assigned.
            get { return tbCount; }
            set { tbCount = value; }
        }

        public override UserResponseStatusCode GetStatusCode()
        {
            // Casts the inherited Status to the user status enum given as this class's generic
            // argument.
            return (UserResponseStatusCode)this.Status;
        }

    }
}

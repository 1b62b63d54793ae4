/*
 * Response list item that describes a seller: company name, avatar image and nickname. It
 * serializes under the XML root "shoplist". Each property maps to a response key (company, image,
 * username) through MireVoResponseField. All three use the same positional arguments and are
 * flagged NeedUrlDecode.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using System;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.model.shop
{
    /// <summary>
    /// The class implements IMireVoResponseListFieldItem, so it can appear as an entry in a
    /// response list field.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "shoplist")]
    public class BrandItem : IMireVoResponseListFieldItem
    {

        private string _company;
        /// <summary>
        /// 公司名称
        /// </summary>
        [MireVoResponseField("company", typeof(string), false, false, "", false, false, false, NeedUrlDecode=true)]
        public string Company
        {
            get { return _company; }
            set { _company = value; }
        }


        private string _image;
        /// <summary>
        /// 商家卖家头像
        /// </summary>
        [MireVoResponseField("image", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Image
        {
            get { return _image; }
            set { _image = value; }
        }


        private string _userName;
        /// <summary>
        /// 昵称
        /// </summary>
        [MireVoResponseField("username", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

    }
}

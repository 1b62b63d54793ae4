/*
 * Holds one notice entry from a response list. The number, content, link and highlight flag are
 * kept as raw strings mapped by MireVoResponseField, and typed views are derived from them on each
 * read. The derived properties carry XmlIgnore, so XML serialization writes only the string forms,
 * and their setters write back into those strings.
 */
using System;

using cn.fennonex.desktop.fenxiao.service.protocol.response;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.model.soft
{
    [XmlRoot("noticelist")]
    [Serializable]
    public class Notice : IMireVoResponseListFieldItem
    {
        private String _num;
        [MireVoResponseField("num", typeof(String), false, false, "", false, false, false)]
        public String NumString
        {
            get { return _num; }
            set { _num = value; }
        }
        [XmlIgnore]
        public Int32 Num
        {
            // Parses NumString on every read. Text that Int32.TryParse rejects, including null or
            // empty, gives -1: "3" gives 3 and "x" gives -1.
            get
            {
                Int32 cast = -1;
                cast = 
                    Int32.TryParse(NumString, out cast) ? cast : -1;
                return cast;
            }
            set
            {
                this.NumString = value.ToString();
            }
        }

        private String _content;

        /// <summary>
        /// Among this class's fields, Content alone is flagged NeedUrlDecode.
        /// </summary>
        [MireVoResponseField("content", typeof(String), false, false, "", false, false, false,
           NeedUrlDecode = true
       )]
        public String Content
        {
            get { return _content; }
            set { _content = value; }
        }

        private String _urladr;

        [MireVoResponseField("urladr", typeof(String), false, false, "", false, false, false)]
        public String UrlAdr
        {
            get { return _urladr; }
            set { _urladr = value; }
        }

        private String _hlight;
        [MireVoResponseField("hlight", typeof(String), false, false, "", false, false, false)]
        public String HLightString 
        {
            get { return _hlight; }
            set { _hlight = value; }
        }
        [XmlIgnore]
        public Boolean HLight
        {
            // True only for the exact text "1"; null, "0", " 1" or any other value reads as false.
            // Setting writes "1" or "0".
            get
            {
                bool ret = false;
                if (String.Compare(this.HLightString, "1") == 0)
                {
                    ret = true;
                }
                return ret;
            }
            set
            {
                this.HLightString = value ? "1" : "0";
            }
        }

        [XmlIgnore]
        public String FormatedContent
        { 
            get
            {
                // Joins Num and Content with "、". Num 3 and Content "abc" give "3、abc", and an
                // unparsable number shows as "-1、abc".
                return string.Format("{0}、{1}",this.Num, this.Content); 
            }
        }
        [XmlIgnore]
        public Boolean HasUrl
        {
            get
            {
                // Requires a non-null, non-blank UrlAdr that is also a well-formed absolute URI. A
                // relative path such as "a/b" fails the last test.
                return this.UrlAdr != null
                    && !String.IsNullOrEmpty(this.UrlAdr.Trim())
                    && Uri.IsWellFormedUriString(this.UrlAdr, UriKind.Absolute);
            }
        }
         
    }
}

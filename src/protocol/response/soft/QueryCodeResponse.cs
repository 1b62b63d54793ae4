/*
 * Response to the querycode call, read from a softinfo root. The codetype, codestatus and usetime
 * fields arrive as raw strings, and typed properties marked XmlIgnore parse those strings on read
 * and write them back on set. The string forms are marked SkipOutput and share their field names
 * with the typed forms, so each wire name is declared twice. Unrecognised input reads as UNKNOWN
 * or DateTime.MinValue rather than throwing.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.model.activecode;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.soft
{
    [XmlRoot("softinfo")]
    [Serializable]
    public class QueryCodeResponse : MireVoResponse<SoftResponseStatusCode>
    {
        [MireVoResponseField("activecode", typeof(string), false, false, "", false, false, false)]
        public string Activecode { get; set; }

        [MireVoResponseField("codetype", typeof(string), false, false, "", false, false, false, SkipOutput = true)]
        public string CodeTypeString { get; set; }

        [MireVoResponseField("codetype", typeof(ActiveCodeType), false, false, "", false, false, false)]
        [XmlIgnore]
        public ActiveCodeType CodeType
        {
            get
            {
                // Only the exact strings 1 and 2 map, to SALE and SUPPLIY. Null, 3, or a 1 with
                // surrounding spaces stays UNKNOWN, because unlike codestatus this string is not
                // trimmed.
                var result = ActiveCodeType.UNKNOWN;
                var s = CodeTypeString;
                if (s != null)
                {
                    var code = s;
                    if (code != "1")
                    {
                        if (code == "2")
                        {
                            result = ActiveCodeType.SUPPLIY;
                        }
                    }
                    else
                    {
                        result = ActiveCodeType.SALE;
                    }
                }
                return result;
            }
            set
            {
                // This stores the enum's numeric value as text. The getter maps it back to the
                // same member only if that number is 1 or 2.
                CodeTypeString = ((int)value).ToString();
            }
        }

        [MireVoResponseField("codestatus", typeof(string), false, false, "", false, false, false, AllowNull = true, SkipOutput = true)]
        public string CodeStatusString { get; set; }

        [MireVoResponseField("codestatus", typeof(ActiveCodeStatus), false, false, "", false, false, false)]
        [XmlIgnore]
        public ActiveCodeStatus CodeStatus
        {
            get
            {
                var result = ActiveCodeStatus.UNKNOWN;
                // The string is trimmed first, so " 0 " reads as FRESH. A null string stays null
                // and gives UNKNOWN, which AllowNull on CodeStatusString permits.
                var s = CodeStatusString == null ? null : CodeStatusString.Trim();
                if (s != null)
                {
                    var code = s;
                    // 0 gives FRESH, 1 gives USED, and any other text, such as 2 or an empty
                    // string, leaves UNKNOWN.
                    if (code != "0")
                    {
                        if (code == "1")
                        {
                            result = ActiveCodeStatus.USED;
                        }
                    }
                    else
                    {
                        result = ActiveCodeStatus.FRESH;
                    }
                }
                return result;
            }
            set
            {
                CodeStatusString = ((int)value).ToString();
            }
        }

        [MireVoResponseField("usemember", typeof(string), false, false, "", false, false, false)]
        public string UseMember { get; set; }

        [MireVoResponseField("usetime", typeof(string), false, false, "", false, false, false, SkipOutput = true)]
        public string UserTimeString { get; set; }

        [XmlIgnore]
        [MireVoResponseField("usetime", typeof(DateTime), false, false, "", false, false, false)]
        public DateTime UserTime
        {
            get
            {
                DateTime result;
                // TryParse follows the current culture's formats. A null, empty or unparseable
                // string gives DateTime.MinValue instead of throwing.
                return DateTime.TryParse(UserTimeString, out result) ? result : DateTime.MinValue;
            }
            set
            {
                // The time is written with a 24-hour clock, so 9:05:07 pm becomes 21:05:07.
                // Fractions of a second are dropped, so a value with milliseconds does not
                // round-trip exactly.
                UserTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        public override SoftResponseStatusCode GetStatusCode()
        {
            return (SoftResponseStatusCode)Status;
        }
    }
}

/*
 * Maps the userinfo XML document onto a user profile object that also serves as the session's
 * IUser. Each property carries a MireVoResponseField attribute giving its tag and type, and some
 * ask for URL decoding or null tolerance. The two timestamps are held as strings for XmlSerializer
 * and exposed as DateTime through parsing properties that the serializer ignores; GetStatusCode
 * turns the base Status into a UserResponseStatusCode.
 */
using System;
using System.Xml.Serialization;

using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.user
{
    [Serializable, XmlRoot("userinfo")]
    public class QueryInfoResponse : MireVoResponse<UserResponseStatusCode>, IUser
    {
        private string _UserId;
        [MireVoResponseField("userid", typeof(string))]
        public string UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        private string _UserName;
        /// <summary>
        /// NeedUrlDecode is set on the free-text name fields (user name, true name, Taobao and
        /// Paipai names, company); ids, mobile and email are declared without it.
        /// </summary>
        [MireVoResponseField("username", typeof(string), NeedUrlDecode = true)]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        private int _UserLevel;
        /// <summary>
        /// Compared against the context's UserLevelInt by the user query module, where a difference
        /// triggers an engine refresh.
        /// </summary>
        [MireVoResponseField("userlevel", typeof(int))]
        public int UserLevel
        {
            get { return _UserLevel; }
            set { _UserLevel = value; }
        }
        private double _Money;
        [MireVoResponseField("money", typeof(double))]
        public double Money
        {
            get { return _Money; }
            set { _Money = value; }
        }
        private double _FMoney;
        [MireVoResponseField("fmoney", typeof(double))]
        public double FMoney
        {
            get { return _FMoney; }
            set { _FMoney = value; }
        }
        private string _TrueName;
        [MireVoResponseField("truename", typeof(string), NeedUrlDecode = true)]
        public string TrueName
        {
            get { return _TrueName; }
            set { _TrueName = value; }
        }
        private string _IdCard;
        [MireVoResponseField("idcard", typeof(string))]
        public string IdCard
        {
            get { return _IdCard; }
            set { _IdCard = value; }
        }
        private string _Mobile;
        [MireVoResponseField("mobile", typeof(string))]
        public string Mobile
        {
            get { return _Mobile; }
            set { _Mobile = value; }
        }
        private string _Email;
        [MireVoResponseField("email", typeof(string))]
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        private string _AddTimeString;
        /// <summary>
        /// The string form is what XmlSerializer reads and writes; SkipOutput marks it to be left
        /// out of the output, while the DateTime property below shares the same addtime tag.
        /// </summary>
        [MireVoResponseField("addtime", typeof(string), SkipOutput = true)]
        public string AddTimeString
        {
            get { return _AddTimeString; }
            set { _AddTimeString = value; }
        }
        /// <summary>
        /// XmlIgnore keeps the serializer away from this property, so its value always comes from
        /// AddTimeString.
        /// </summary>
        [MireVoResponseField("addtime", typeof(DateTime)), XmlIgnore]
        public DateTime AddTime
        {
            get
            {
                DateTime result;
                // Parsed with DateTime.TryParse under the current culture; a null or unreadable
                // string yields DateTime.MinValue instead of throwing, so callers should treat
                // MinValue as missing.
                if (DateTime.TryParse(this.AddTimeString, out result)) return result;
                else return DateTime.MinValue;
            }
            set
            {
                // Writes the 24-hour year-month-day hours:minutes:seconds form, e.g. hour 14,
                // minute 5, second 9 give "14:05:09" in the time part; fractions of a second and
                // the time zone are dropped.
                this.AddTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        private string _LastTimeString;
        [MireVoResponseField("lasttime", typeof(string), SkipOutput = true)]
        public string LastTimeString
        {
            get { return _LastTimeString; }
            set { _LastTimeString = value; }
        }
        /// <summary>
        /// Same pattern as AddTime: only LastTimeString is serialized, and this getter returns
        /// MinValue when that string does not parse.
        /// </summary>
        [MireVoResponseField("lasttime", typeof(DateTime)), XmlIgnore]
        public DateTime LastTime
        {
            get
            {
                DateTime result;
                if (DateTime.TryParse(this.LastTimeString, out result)) return result;
                else return DateTime.MinValue;
            }
            set
            {
                this.LastTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        private string _LastIP;
        /// <summary>
        /// AllowNull is declared only on lastip among these fields.
        /// </summary>
        [MireVoResponseField("lastip", typeof(string), AllowNull = true)]
        public string LastIP
        {
            get { return _LastIP; }
            set { _LastIP = value; }
        }
        private string _TaobaoName;
        [MireVoResponseField("taobaoname", typeof(string), NeedUrlDecode = true)]
        public string TaobaoName
        {
            get { return _TaobaoName; }
            set { _TaobaoName = value; }
        }
        private string _TaobaoSession;
        [MireVoResponseField("tbsession", typeof(string))]
        public string TaobaoSession
        {
            get { return _TaobaoSession; }
            set { _TaobaoSession = value; }
        }
        private int _TbCount;
        [MireVoResponseField("tbcount", typeof(int))]
        public int TbCount
        {
            get { return _TbCount; }
            set { _TbCount = value; }
        }
        private string _PaipaiName;
        [MireVoResponseField("paipainame", typeof(string) ,NeedUrlDecode = true)]
        public string PaipaiName
        {
            get { return _PaipaiName; }
            set { _PaipaiName = value; }
        }
        private int _PpCount;
        [MireVoResponseField("ppcount", typeof(int))]
        public int PpCount
        {
            get { return _PpCount; }
            set { _PpCount = value; }
        }
        private bool _IsSign;
        [MireVoResponseField("issign", typeof(bool))]
        public bool IsSign
        {
            get { return _IsSign; }
            set { _IsSign = value; }
        }
        private bool _IsIXNEVEL;
        /// <summary>
        /// The isjyt tag is read into IsIXNEVEL.
        /// </summary>
        [MireVoResponseField("isjyt", typeof(bool))]
        public bool IsIXNEVEL
        {
            get { return _IsIXNEVEL; }
            set { _IsIXNEVEL = value; }
        }
        private string _Company;
        [MireVoResponseField("company", typeof(string), NeedUrlDecode = true)]
        public string Company
        {
            get { return _Company; }
            set { _Company = value; }
        }


        /// <summary>
        /// An enum cast: a Status value with no matching UserResponseStatusCode member still
        /// converts, keeping the raw number.
        /// </summary>
        public override UserResponseStatusCode GetStatusCode()
        {
            return (UserResponseStatusCode)this.Status;
        }
    }
}

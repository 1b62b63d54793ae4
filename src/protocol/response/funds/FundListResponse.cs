/*
 * Holds a fund list reply read from XML rooted at fundinfo: an optional download URL, the
 * FundListItem entries under fundlists, and a start and an end date. Each date is stored as a
 * string, and a typed DateTime wrapper parses or writes that string. The wrappers carry XmlIgnore,
 * so XML serialization sees only the string forms.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.model.fund;


namespace cn.fennonex.desktop.fenxiao.service.protocol.response.funds
{
    /// <summary>
    /// 资金流水查询返回类
    /// </summary>
    /// <history>
    /// 09-02-14 创建
    /// </history>
    [Serializable]
    [XmlRoot("fundinfo")]
    public class FundListResponse : MireVoResponse<FundsResponseStatusCode>,IFundsList
    {
        #region 属性
        /// <summary>
        /// 下载Url
        /// </summary>
        [MireVoResponseField("downurl", typeof(String),AllowNull=true)]
        public String DownloadUrl { get; set; }
        /// <summary>
        /// 资金流水列表 
        /// </summary>
        [MireVoResponseListField("fundlists")]
        [XmlArrayItem(Type=typeof(FundListItem),ElementName="fundlist")]
        public ObservableCollection<FundListItem> FundsList { get; set; }
        /// <summary>
        /// 起始日期的字符串表示
        /// </summary>
        [MireVoResponseField("startdate", typeof(String),SkipOutput=true,AllowNull=true)]
        public String StartDateString { get; set; }
        /// <summary>
        /// 起始日期
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("startdate", typeof(DateTime), AllowNull = true)]
        public DateTime StartDate
        {
            get
            {
                DateTime dv;
                // A null, empty or unparsable string yields DateTime.MinValue instead of throwing,
                // so MinValue here means no usable date was read.
                if (DateTime.TryParse(StartDateString, out dv))
                { return dv;}
                else{ return DateTime.MinValue;}
            }
            set
            {
                // Writing the typed value replaces the string in a fixed yyyy-MM-dd HH:mm:ss form
                // on a 24-hour clock, dropping fractions of a second.
                StartDateString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        /// <summary>
        /// 结束日期的字符串表示
        /// </summary>
        [MireVoResponseField("enddate", typeof(String),SkipOutput=true,AllowNull=true)]
        public String EndDateString { get; set; }
        /// <summary>
        /// 结束日期
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("enddate", typeof(DateTime), AllowNull = true)]
        public DateTime EndDate
        {
            get
            {
                DateTime dv;
                // This follows the same rule as StartDate: a parse failure maps to MinValue.
                if (DateTime.TryParse(EndDateString, out dv))
                { return dv; }
                else
                { return DateTime.MinValue; }
            }
            set
            {
                EndDateString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        #endregion

        #region 方法
        public override FundsResponseStatusCode GetStatusCode()
        {
            // The generic Status value is cast to the funds status enumeration, so callers get the
            // block-specific code.
            return (FundsResponseStatusCode)Status;
        }
        #endregion
    }
}

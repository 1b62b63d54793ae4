/*
 * Carries a trade search reply from XML rooted at orderinfo: the TradeItem list under orderlists
 * and a total count stored as a string with an integer wrapper. After reading, InitSpecialFields
 * passes every trade item through GlobalExtension.InitFields.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.protocol.status;


namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    /// <summary>
    /// 交易商品批量查询接口 Response
    /// </summary>
    /// <history>
    /// 09-02-14 创建
    /// </history>
    [Serializable]
    [XmlRoot("orderinfo")]
    public class TradesearchResponse:MireVoResponse<TradeResponseStatusCode>
    {
        #region 属性
        /// <summary>
        /// 交易列表
        /// </summary>
        [XmlArrayItem("orderlist",typeof(TradeItem))]
        [MireVoResponseListField("orderlists")]
        public ObservableCollection<TradeItem> TradeList { get; set; }
        /// <summary>
        /// 总条数的字符串表示
        /// </summary>
        [MireVoResponseField("total_results", typeof(String),SkipOutput=true,AllowNull=true)]
        public String TotalResultsString { get; set; }
        /// <summary>
        /// 结果的总条数
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("total_results", typeof(Int32))]
        public Int32 TotalResults
        {
            get
            {
                Int32 iValue;
                // Null or non-numeric text gives 0. For example, "25" returns 25, but "abc" or a
                // missing value returns 0, so 0 cannot tell an empty result from an unread one.
                if (Int32.TryParse(TotalResultsString, out iValue))
                {
                    return iValue;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Setting the integer rewrites the string, keeping both views in step.
                this.TotalResultsString = value.ToString();
            }
        }
        #endregion
        #region 方法
        public override TradeResponseStatusCode GetStatusCode()
        {
            return (TradeResponseStatusCode)Status;
        }

        /// <summary>
        /// TradeList must be set before this runs; an empty list leaves nothing to do.
        /// </summary>
        public override void InitSpecialFields()
        {
            foreach (TradeItem ti in TradeList)
            {
                GlobalExtension.InitFields(ti);
            }
        }
        #endregion
    }
}

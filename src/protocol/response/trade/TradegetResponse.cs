/*
 * Maps the single-order query answer rooted at tradeinfo. The order id, seller, buyer, price,
 * quantity and trade id come straight from their elements, while the two timestamps are kept as
 * text and parsed on demand. Each timestamp has a string property marked SkipOutput and a DateTime
 * property under the same key carrying XmlIgnore, so XML serialization writes only the text.
 * GetStatusCode reads the inherited Status as a TradeResponseStatusCode.
 */
using System;

using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    ///<remarks>
    /// 
    /// <tradeinfo>
    ///     <errno>200</errno>
    ///     <msg>订单信息查询成功</msg>
    ///     <orderid>2781</orderid>
    ///     <inprice>700</inprice>
    ///     <num>1</num>
    ///     <addtime>2011-05-09 10:13:02.00</addtime>
    ///     <dgtime>2011-05-09 10:19:47.00</dgtime>
    ///     <tid>TB007</tid>
    /// </tradeinfo>
    /// </remarks>
    [XmlRoot("tradeinfo")]
    [Serializable]
    public class TradegetResponse : MireVoResponse<TradeResponseStatusCode>
    {
        private Int32 _orderid;

        [MireVoResponseField("orderid", typeof(Int32), false, false, "", false, false, false)]
        public Int32 Orderid
        {
            get { return _orderid; }
            set { _orderid = value; }
        }

        private String _seller;

        [MireVoResponseField("seller", typeof(String), false, false, "", false, false, false)]
        public String Seller
        {
            get { return _seller; }
            set { _seller = value; }
        }

        private Int64 _inprice;

        /// <summary>
        /// Inprice is the only Int64 field here; Orderid and Num are Int32.
        /// </summary>
        [MireVoResponseField("inprice", typeof(Int64), false, false, "", false, false, false)]
        public Int64 Inprice
        {
            get { return _inprice; }
            set { _inprice = value; }
        }

        private Int32 _num;

        [MireVoResponseField("num", typeof(Int32), false, false, "", false, false, false)]
        public Int32 Num
        {
            get { return _num; }
            set { _num = value; }
        }

        private String _buyer;

        [MireVoResponseField("buyer", typeof(String), false, false, "", false, false, false)]
        public String Buyer
        {
            get { return _buyer; }
            set { _buyer = value; }
        }

        private String _addtime;
        /// <summary>
        /// Holds the text as received. SkipOutput keeps it out of output, while the DateTime view
        /// below reuses the addtime key.
        /// </summary>
        [MireVoResponseField("addtime", typeof(String), false, false, "", false, false, false,
            SkipOutput = true
        )]
        public String AddTimeString
        {
            get { return _addtime; }
            set { _addtime = value; }
        }
        [MireVoResponseField("addtime", typeof(DateTime), false, false, "", false, false, false
        )]
        [XmlIgnore]
        public DateTime AddTime
        {
            get
            {
                // Parses with DateTime.TryParse, using the current culture, on every read. Null or
                // unparsable text yields DateTime.MinValue.
                DateTime cast;
                if (DateTime.TryParse(this.AddTimeString, out cast))
                {
                    return cast;
                }
                else
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                // Stores value.ToString(), which formats with the current culture, so the getter
                // can parse it back in that same culture. This default format drops fractional
                // seconds.
                this.AddTimeString = value.ToString();
            }
        }

        private String _dgtime;
        [MireVoResponseField("dgtime", typeof(String), false, false, "", false, false, false,
            SkipOutput = true
        )]
        public String DGTimeString
        {
            get { return _dgtime; }
            set { _dgtime = value; }
        }
        [MireVoResponseField("dgtime", typeof(DateTime), false, false, "", false, false, false)]
        [XmlIgnore]
        public DateTime DGTime
        {
            get
            {
                // Follows the same rule as AddTime: null or unparsable text gives
                // DateTime.MinValue.
                DateTime cast;
                if (DateTime.TryParse(this.DGTimeString, out cast))
                {
                    return cast;
                }
                else
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                // Like AddTime, this writes the culture-formatted text, which has no fractional
                // seconds.
                this.DGTimeString = value.ToString();
            }
        }

        private String _tid;

        /// <summary>
        /// Tid is text because the sample value mixes letters and digits.
        /// </summary>
        [MireVoResponseField("tid", typeof(String), false, false, "", false, false, false)]
        public String Tid
        {
            get { return _tid; }
            set { _tid = value; }
        }

        public override TradeResponseStatusCode GetStatusCode()
        {
            // Casts the inherited numeric Status straight to TradeResponseStatusCode; values
            // without a named member still cast.
            return (TradeResponseStatusCode)base.Status;
        }
    }
}

/*
 * Request for "cn.fennonex.api.tradesend", which ships one order. It carries the session
 * credentials, the order id, out_sid and company_code. It is answered by a TradesendResponse read
 * with TradeResponseStatusCode. Every parameter is a string with the same trailing flag values.
 */
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    [MireVoRequest("cn.fennonex.api.tradesend", "单笔订单发货")]
    public class TradesendRequest : MireVoRequest<TradesendResponse, TradeResponseStatusCode>
    {
        private string _userId;
        private string _token;
        private string _orderid;
        private string _outsid;
        private string _companyCode;

        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public string UserId
        {
            get { return _userId; }
            set
            {
                _userId = value;
            }
        }

        [MireVoRequestParameter("token", typeof(string), 32, 32, "", "{0}", false, "", "", false, false, "")]
        public string Token
        {
            get { return _token; }
            set
            {
                _token = value;
            }
        }

        [MireVoRequestParameter("orderid", typeof(string), 5, 30, "", "{0}", false, "", "", false, false, "")]
        public string Orderid
        {
            get { return _orderid; }
            set
            {
                _orderid = value;
            }
        }

        /// <summary>
        /// The wire key is "out_sid" while the property is Outsid. Keys always come from the
        /// attribute, so renaming the property leaves the request unchanged.
        /// </summary>
        [MireVoRequestParameter("out_sid", typeof(string), 1, 10, "", "{0}", false, "", "", false, false, "")]
        public string Outsid
        {
            get { return _outsid; }
            set
            {
                _outsid = value;
            }
        }

        /// <summary>
        /// This parameter is sent as "company_code", taken from the attribute rather than from the
        /// CompanyCode property name.
        /// </summary>
        [MireVoRequestParameter("company_code", typeof(string), 1, 20, "", "{0}", false, "", "", false, false, "")]
        public string CompanyCode
        {
            get { return _companyCode; }
            set
            {
                _companyCode = value;
            }
        }


    }
}

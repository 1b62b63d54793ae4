/*
 * Describes the request that agrees to a refund on one order. It is typed with TraderefundResponse
 * and TradeResponseStatusCode. Each private field backs one property, and each property's
 * MireVoRequestParameter gives the parameter name, the type and the numeric arguments. The
 * properties only store and return values.
 */
using System;

using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    /// <summary>
    /// single_refund function
    /// </summary>
    [MireVoRequestAttribute("cn.fennonex.api.traderefund", "单笔订单同意退款")]
    public class TraderefundRequest : MireVoRequest<TraderefundResponse,TradeResponseStatusCode>
    {
        private String userid;
        private String token;
        private String orderid;
        private String paypass;
        /// <summary>
        /// The four codes (type, recstate, retstate and reason) are nullable Int32, so an unset
        /// code stays null instead of 0. This class gives no meaning to their values.
        /// </summary>
        private Int32? type;
        private Int32? recstate;
        private Int32? retstate;
        private Int32? reason;
        /// <summary>
        /// Nullable as well, so an amount that is left unset is null rather than 0.
        /// </summary>
        private Double? amount;

        private String explain;

        /// <summary>
        /// CompanyCode, OutId and Addr are the only parameters here declared with AllowNull = true;
        /// OutId's parameter name is out_sid.
        /// </summary>
        private String companyCode;
        private String outId;
        private String addr;


        [MireVoRequestParameter("userid", typeof(String), 1, 7)]
        public string UserId
        {
            get { return userid; }
            set { userid = value; }
        }

        [MireVoRequestParameter("token", typeof(String), 32, 32)]
        public String Token
        {
            get { return token; }
            set { token = value; }
        }

        [MireVoRequestParameter("orderid", typeof(String), 5, 30)]
        public String Orderid
        {
            get { return orderid; }
            set { orderid = value; }
        }

        /// <summary>
        /// Paypass carries IsMD5 = true and the same long positional argument list as PayPass in
        /// TradeAddRequest.
        /// </summary>
        [MireVoRequestParameter("paypass", typeof(String), 6, 16, "", "{0}", false, "", "", false, false, "", IsMD5 = true)]
        public String Paypass
        {
            get { return paypass; }
            set { paypass = value; }
        }

        [MireVoRequestParameter("type", typeof(Int32?), 1, 1)]
        public int? Type
        {
            get { return type; }
            set { type = value; }
        }


        [MireVoRequestParameter("recstate", typeof(Int32?), 1, 1)]
        public int? Recstate
        {
            get { return recstate; }
            set { recstate = value; }
        }


        [MireVoRequestParameter("retstate", typeof(Int32?), 1, 1)]
        public int? Retstate
        {
            get { return retstate; }
            set { retstate = value; }
        }

        [MireVoRequestParameter("reason", typeof(Int32?), 1, 1)]
        public int? Reason
        {
            get { return reason; }
            set { reason = value; }
        }

        [MireVoRequestParameter("amount", typeof(Double?), 1, 10)]
        public double? Amount
        {
            get { return amount; }
            set { amount = value; }
        }


        /// <summary>
        /// Explain is a plain string and, unlike the three parameters after it, does not set
        /// AllowNull.
        /// </summary>
        [MireVoRequestParameter("explain",typeof(String), 1, 200)]
        public String Explain
        {
            get { return explain; }
            set { explain = value; }
        }

        [MireVoRequestParameter("company_code", typeof(String), 1, 10,AllowNull=true)]
        public String CompanyCode
        {
            get { return companyCode; }
            set { companyCode = value;  }
        }

        [MireVoRequestParameter("out_sid", typeof(String), 1, 30, AllowNull = true)]
        public string OutId
        {
            get { return outId; }
            set { outId = value;  }
        }

        [MireVoRequestParameter("addr", typeof(String), 1, 50, AllowNull = true)]
        public string Addr
        {
            get { return addr; }
            set { addr = value;  }
        }

    }
}

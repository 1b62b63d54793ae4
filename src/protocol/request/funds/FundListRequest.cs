/*
 * Describes the fund-list query request. The class attribute names the API method. Each property
 * maps to one named parameter whose type and numeric arguments are declared on it, and the two
 * dates also carry a format string. Validate adds no checks beyond those declarations.
 */
using System;

using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.response.funds;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.funds
{
    /// <summary>
    /// funds_manage function
    /// </summary>
    [MireVoRequestAttribute("cn.fennonex.api.fundlist", "资金明细对账查询")]
    public class FundListRequest : MireVoRequest<FundListResponse,FundsResponseStatusCode>
    {
        private String userid;
        private String token;
        /// <summary>
        /// Nullable, so an unset fund type, and the unset dates below, stay distinct from 0 or
        /// DateTime.MinValue.
        /// </summary>
        private Int32? fundtype;
        private DateTime? startDate;
        private DateTime? endDate;

        public override void Validate()
        {
        }

        [MireVoRequestParameter("userid", typeof(String), 1, 7)]
        public string UserId
        {
            get { return userid; }
            set { userid = value;  }
        }

        [MireVoRequestParameter("token", typeof(String), 32, 32)]
        public String Token
        {
            get { return token; }
            set { token = value;  }
        }

        [MireVoRequestParameter("fundtype", typeof(Int32?), 1, 1)]
        public int? FundType
        {
            get { return fundtype; }
            set { fundtype = value;  }
        }

        /// <summary>
        /// Read as a composite format, {0:G} renders a DateTime as the current culture's short date
        /// followed by its long time, so the length of the text depends on the culture.
        /// </summary>
        [MireVoRequestParameter("startdate", typeof(DateTime?), 16, 20, "{0:G}")]
        public Nullable<DateTime> StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        [MireVoRequestParameter("enddate", typeof(DateTime?), 16, 20, "{0:G}")]
        public Nullable<DateTime> EndDate
        {
            get { return endDate; }
            set { endDate = value;  }
        }
    }
}

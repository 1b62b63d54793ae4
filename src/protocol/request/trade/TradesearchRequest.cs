using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.model.trade;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    /// <summary>
    /// 查询当前用户的所有订单请求的实体类
    /// </summary>
    [MireVoRequest("cn.fennonex.api.tradesearch", "查询当前用户的所有订单")]
    public class TradesearchRequest : MireVoRequest<TradesearchResponse, TradeResponseStatusCode>
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), FieldMinLength = 1, FieldMaxLength = 7, DefaultValue = "", ParamFormat = "{0}", ExtendMD5 = false)]
        public string UserId { get; set; }

        /// <summary>
        /// 交易TOKEN
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), FieldMinLength = 32, FieldMaxLength = 32, DefaultValue = "", ParamFormat = "{0}", ExtendMD5 = false)]
        public string Token { get; set; }

        /// <summary>
        /// 订单状态。（达通：1：未付款2：卖家已发货3：已完成4：退款中5：退款达成6：关闭交易7：等待确认发货9：预约取消6；拍付通：1：付款成功2：等待发货3：交易成功4：退款中5：退款达成6：交易取消7：等待买家退货）
        /// </summary>
        [MireVoRequestParameter("status", typeof(int?), FieldMinLength = 1, FieldMaxLength = 1, DefaultValue = "", ParamFormat = "{0}", ExtendMD5 = false)]
        public int? Status { get; set; }

        /// <summary>
        /// 买家昵称
        /// </summary>
        [MireVoRequestParameter("buyer", typeof(string), FieldMinLength = 0, FieldMaxLength = 30, DefaultValue = "", ParamFormat = "{0}", ExtendMD5 = false, AllowNull = true)]
        public string Buyer { get; set; }

        /// <summary>
        /// 卖家昵称
        /// </summary>
        [MireVoRequestParameter("seller", typeof(string), FieldMinLength = 0, FieldMaxLength = 30, DefaultValue = "", ParamFormat = "{0}", ExtendMD5 = false, AllowNull = true)]
        public string Seller { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [MireVoRequestParameter("starttime", typeof(DateTime?), FieldMinLength = 16, FieldMaxLength = 20, DefaultValue = "", ParamFormat = "{0:G}", ExtendMD5 = false)]
        public DateTime Starttime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [MireVoRequestParameter("endtime", typeof(DateTime?), FieldMinLength = 16, FieldMaxLength = 20, DefaultValue = "", ParamFormat = "{0:G}", ExtendMD5 = false)]
        public DateTime Endtime { get; set; }

        /// <summary>
        /// 页码（达通支持、拍付通不支持）
        /// </summary>
        [MireVoRequestParameter("page_no", typeof(int?), FieldMinLength = 1, FieldMaxLength = 10, DefaultValue = "", ParamFormat = "{0}", ExtendMD5 = false)]
        public int? PageNo { get; set; }
    }
}

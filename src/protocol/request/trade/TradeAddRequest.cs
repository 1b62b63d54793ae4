/*
 * Describes the request that adds one trade order. It is typed with TradeAddResponse and
 * TradeResponseStatusCode as MireVoRequest's arguments, and its class attribute names the API
 * method. Each property exposes one private field, and its MireVoRequestParameter maps it to a
 * named parameter with a declared type and numeric arguments. Properties and parameter names do
 * not always match, so code that sets values must use the property names. The accessors do no
 * checking of their own.
 */
using System;

using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
     /// <summary>
    /// tradebuy_order_add function
    /// </summary>
    [MireVoRequestAttribute("cn.fennonex.api.tradeadd", "新增一笔订单")]
    public class TradeAddRequest : MireVoRequest<TradeAddResponse, TradeResponseStatusCode>
    {
        /// <summary>
        /// 商户ID
        /// </summary>
        private String userid;
        /// <summary>
        /// 令牌
        /// </summary>
        private String token;
        /// <summary>
        /// 商品号
        /// </summary>
        private String waresid;
        /// <summary>
        /// 买方会员帐户
        /// </summary>
        private String bcontact;
        /// <summary>
        /// 交易密码
        /// </summary>
        private String paypass;
        /// <summary>
        /// 邮递方式
        /// </summary>
        private Int32? postWay;
        /// <summary>
        /// 商品数量
        /// </summary>
        private Int32? num;
        /// <summary>
        /// 收货人
        /// </summary>
        private String receiverName;
        /// <summary>
        /// 收货人地址
        /// </summary>
        private String receiverAddress;
        /// <summary>
        /// 收货人手机号码
        /// </summary>
        private String receiverMobile;
        /// <summary>
        /// 收货人区域 : 省
        /// </summary>
        private String receiverState;
        /// <summary>
        /// 收货人区域 : 市
        /// </summary>
        private String receiverCity;
        /// <summary>
        /// 淘宝订单编号
        /// </summary>
        private String tid;
        /// <summary>
        /// 备注
        /// </summary>
        private String remark;

        /// <summary>
        /// 商户ID
        /// </summary>
        [MireVoRequestParameter("userid", typeof(String), 1, 7)]
        public String UserId
        {
            get { return userid; }

            // Every setter here stores the value as given; none of them trims, checks or rejects
            // anything, so null or empty strings are kept as they are.
            set { userid = value; }
        }

        /// <summary>
        /// 令牌
        /// </summary>
        [MireVoRequestParameter("token", typeof(String), 32, 32)]
        public String Token
        {
            // Token is declared with 32 as both numeric arguments, the same pair FundListRequest
            // and TraderefundRequest use for their token parameters.
            get { return token; }

            set { token = value; }
        }

        /// <summary>
        /// 商品号
        /// </summary>
        [MireVoRequestParameter("waresid", typeof(String), 17, 25)]
        public String ItemId
        {
            // The property is named ItemId, while the parameter name in its attribute is waresid;
            // callers set ItemId and the attribute supplies the other name.
            get { return waresid; }

            set { waresid = value; }
        }

        /// <summary>
        /// 买方会员帐户
        /// </summary>
        [MireVoRequestParameter("bcontact", typeof(String), 2, 40)]
        public String BContact
        {
            get { return bcontact; }

            set { bcontact = value; }
        }

        /// <summary>
        /// 交易密码
        /// </summary>
        [MireVoRequestParameter("paypass", typeof(String), 6, 16, "", "{0}", false, "", "", false, false, "", IsMD5 = true)]
        public String PayPass
        {
            // PayPass is the only parameter in this request marked IsMD5 = true and given the
            // longer positional argument list; Paypass in TraderefundRequest is declared the same
            // way.
            get { return paypass; }

            set { paypass = value; }
        }

        /// <summary>
        /// 邮递方式
        /// </summary>
        [MireVoRequestParameter("postway", typeof(Int32?), 1, 1)]
        public Int32? PostWay
        {
            // PostWay and Num are nullable Int32 values, so leaving them unset keeps null rather
            // than 0.
            get { return postWay; }

            set { postWay = value; }
        }

        /// <summary>
        /// 商品数量
        /// </summary>
        [MireVoRequestParameter("num", typeof(Int32?), 1, 50)]
        public Int32? Num
        {
            get { return num; }

            set { num = value; }
        }

        /// <summary>
        /// 收货人姓名
        /// </summary>
        [MireVoRequestParameter("receiver_name", typeof(String), 1, 5)]
        public String ReceiverName
        {
            get { return receiverName; }

            set { receiverName = value; }
        }

        /// <summary>
        /// 收货人地址
        /// </summary>
        [MireVoRequestParameter("receiver_address", typeof(String), 2, 100)]
        public String ReceiverAddress
        {
            // Address, mobile, state and city are separate plain strings, and the request keeps no
            // link between them, so each one must be set on its own.
            get { return receiverAddress; }

            set { receiverAddress = value; }
        }

        /// <summary>
        /// 收货人手机号码
        /// </summary>
        [MireVoRequestParameter("receiver_mobile", typeof(String), 11, 11)]
        public String ReceiverMobile
        {
            get { return receiverMobile; }

            set { receiverMobile = value; }
        }

        /// <summary>
        /// 收货人区域 : 省
        /// </summary>
        [MireVoRequestParameter("receiver_state", typeof(String), 2, 10)]
        public String ReceiverState
        {
            get { return receiverState; }

            set { receiverState = value; }
        }

        /// <summary>
        /// 收货人区域 : 市
        /// </summary>
        [MireVoRequestParameter("receiver_city", typeof(String), 2, 10)]
        public String ReceiverCity
        {
            get { return receiverCity; }

            set { receiverCity = value; }
        }

        /// <summary>
        /// 淘宝订单编号
        /// </summary>
        [MireVoRequestParameter("tid", typeof(String), 1, 20, AllowNull = true)]
        public String Tid
        {
            // Tid is the only parameter in this request that sets AllowNull = true.
            get { return tid; }

            set { tid = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [MireVoRequestParameter("remark", typeof(String), 1, 20)]
        public String ReMark
        {
            // The property is spelled ReMark while its parameter name is remark; callers must use
            // the property's spelling.
            get { return remark; }

            set { remark = value; }
        }

    }
}

using System;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.response.funds;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.funds
{
    /// <summary>
    /// 用支付宝从平台提现请求类
    /// </summary>
    /// <history>
    /// 09-02-10 创建
    /// </history>
    [MireVoRequest("cn.fennonex.api.alipayout", "用支付宝为平台储值")]
    public class AlipayOutRequest : MireVoRequest<AlipayOutResponse, FundsResponseStatusCode>
    {
        #region 属性
        /// <summary>
        /// 用户编号
        /// </summary>
        [MireVoRequestParameter("userid", typeof(String), 1, 7)]
        public String UserId { get; set; }
        /// <summary>
        /// 接口密钥
        /// </summary>
        [MireVoRequestParameter("token", typeof(String), 32, 32)]
        public String Token{ get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        [MireVoRequestParameter("mtype", typeof(int?), 1, 1)]
        public int? MType{ get; set; }
        /// <summary>
        /// 帐号
        /// </summary>
        [MireVoRequestParameter("account", typeof(String), 5, 30)]
        public String Account{ get; set; }
        /// <summary>
        /// 真实姓名
        /// </summary>
        [MireVoRequestParameter("truename", typeof(String), 2, 8, NeedUrlEncode=true)]
        public String TrueName{ get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        [MireVoRequestParameter("amount", typeof(double?), 1, 4)]
        public double? Amount{ get; set; }
        #endregion
    }
}

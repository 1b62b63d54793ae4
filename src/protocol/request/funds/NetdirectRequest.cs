using System;

using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.response.funds;


namespace cn.fennonex.desktop.fenxiao.service.protocol.request.funds
{
    /// <summary>
    /// 网银为平台储值请求类
    /// </summary>
    /// <history>
    /// 09-02-10 创建
    /// </history>
    [MireVoRequest("cn.fennonex.api.netdirect", "用网银为平台储值")]
    public class NetdirectRequest : MireVoRequest<NetdirectResponse, FundsResponseStatusCode>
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
        /// 金额
        /// </summary>
        [MireVoRequestParameter("amount",typeof(String), 1, 5)]
        public String Amount{ get; set; }
        /// <summary>
        /// 银行编号
        /// </summary>
        [MireVoRequestParameter("bankcode", typeof(String), 3, 5)]
        public String Bankcode{ get; set; }
        /// <summary>
        /// 银行名称
        /// </summary>
        [MireVoRequestParameter("bankname", typeof(string), 1, 12, "", "{0}", false, "", "", false, false, "")]
        public string Bankname { get; set; }
       #endregion
    }
}

using System;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user
{
    /// <summary>
    /// 找回支付密码输入认证码请求类
    /// </summary>
    /// <history>
    /// 09-02-21 创建
    /// </history>
    [MireVoRequest("cn.fennonex.api.verificationpayvcode","找回支付密码")]
    public class VerificationPayVCodeRequest:MireVoRequest<VerificationVCodeResponse,UserResponseStatusCode>
    {
        #region  属性
        /// <summary>
        /// 用户名
        /// </summary>
        [MireVoRequestParameter("username",typeof(String) ,2,20,NeedUrlEncode=true)]
        public String UserName { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        [MireVoRequestParameter("newpass", typeof(String),  6, 16, IsMD5 = true)]
        public String Newpass { get; set; }
        /// <summary>
        /// 6位认证码
        /// </summary>
        [MireVoRequestParameter("vcode",typeof(String),6,6)]
        public String Vcode { get; set; }
        #endregion
    }
}

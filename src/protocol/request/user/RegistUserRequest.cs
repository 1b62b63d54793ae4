using System;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user
{
    /// <summary>
    /// 新用户注册
    /// </summary>
    [MireVoRequest("cn.fennonex.api.registuser", "新用户注册")]
    public class RegistUserRequest : MireVoRequest<RegistUserResponse, UserResponseStatusCode>
    {
        #region 属性
        /// <summary>
        /// 用户名
        /// </summary>
        [MireVoRequestParameter("username", typeof(String), 2, 20, NeedUrlEncode = true)]
        public String UserName { get; set; }
        /// <summary>
        /// 登录密码
        /// </summary>
        [MireVoRequestParameter("password", typeof(String), 6, 16, IsMD5 = true)]
        public String PassWord { get; set; }
        /// <summary>
        /// 支付密码
        /// </summary>
        [MireVoRequestParameter("paypwd", typeof(String), 6, 16, IsMD5 = true)]
        public String Paypwd { get; set; }
        /// <summary>
        /// 真实姓名
        /// </summary>
        [MireVoRequestParameter("truename", typeof(String), 1, 20, NeedUrlEncode = true)]
        public String TrueName { get; set; }
        /// <summary>
        /// 身份证
        /// </summary>
        [MireVoRequestParameter("idcard", typeof(String), 18, 18, ParamDesc = "身份证号")]
        public String Idcard { get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        [MireVoRequestParameter("mobile", typeof(String), 11, 11, ParamRegExp = "\\d{11}")]
        public String Mobile { get; set; }
        /// <summary>
        ///电子邮件
        /// </summary>
        [MireVoRequestParameter("email", typeof(String), 9, 40)]
        public String Email { get; set; }
        /// <summary>
        ///公司名称
        /// </summary>
        [MireVoRequestParameter("company", typeof(String), 1, 30, AllowNull = true, ParamDesc = "公司名称")]
        public String Company { get; set; }
        #endregion
    }
}

using System;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user
{
     /// <summary>
    /// 修改用户信息接口
    /// </summary>
    /// <history>
    /// 09-01-08 创建
    /// 09-01-20 修改
    /// </history>
    [MireVoRequest("cn.fennonex.api.updateinfo","修改用户信息接口")]
    public class UpdateInfoRequest:MireVoRequest<UpdateInfoResponse,UserResponseStatusCode>
    {
        #region 属性
        /// <summary>
        /// 用户编号
        /// </summary>
        [MireVoRequestParameter("userid",typeof(String),  1, 7)]
        public String UserId { get; set; }
        /// <summary>
        /// 接口密钥
        /// </summary>
        [MireVoRequestParameter("token", typeof(String),  32, 32)]
        public String Token { get; set; }
        /// <summary>
        /// 支付密码
        /// </summary>
        [MireVoRequestParameter("paypwd", typeof(String), 6, 16, IsMD5=true)]
        public String Paypwd { get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        [MireVoRequestParameter("mobile", typeof(String), 11, 11, ParamRegExp = "\\d{11}")]
        public String Mobile { get; set; }
        /// <summary>
        ///电子邮件
        /// </summary>
        [MireVoRequestParameter("email", typeof(String) , 9, 40)]
        public String Email { get; set; }
        /// <summary>
        /// 身份证
        /// </summary>
        [MireVoRequestParameter("idcard", typeof(String), 18, 18, ParamDesc = "身份证号")]
        public String Idcard { get; set; }
        /// <summary>
        ///公司名称
        /// </summary>
        [MireVoRequestParameter("company", typeof(String), 1, 30, AllowNull = true, ParamDesc = "公司名称")]
        public String Company { get; set; }
        #endregion
    }
}

using System;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.model;
namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user
{
    /// <summary>
    /// 合作平台用户激活
    /// </summary>
    /// <history>
    /// 30-07-50 创建
    /// </history>
    [MireVoRequest("cn.fennonex.api.jytuseractive" ,"示例平台用户激活" )]
    public class IXNEVELUserActiveRequest:MireVoRequest<IXNEVELUserActiveResponse,UserResponseStatusCode>
    {
        #region 属性
        /// <summary>
        /// 合作平台用户名 (必传)
        /// </summary>
        [MireVoRequestParameter("username",typeof(String),2,20,NeedUrlEncode=true)]
        public String UserName { get; set; }
        /// <summary>
        /// 合作平台密码(必传)
        /// </summary>
        [MireVoRequestParameter("password", typeof(String), 6, 16,IsMD5=true)]
        public String PassWord { get; set; }
        #endregion
    }
}

using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user
{
    /// <summary>
    /// 登录用户修改密码请求的实体类
    /// </summary>
    [MireVoRequest("cn.fennonex.api.updatepwd", "用户更改密码")]
    public class UpdatePwdRequest : MireVoRequest<UpdatePwdResponse, UserResponseStatusCode>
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
        /// 类别标记 (0: 登录密码，1: 付款密码)
        /// </summary>
        [MireVoRequestParameter("mtype", typeof(int?), FieldMinLength = 1, FieldMaxLength = 1, DefaultValue = "", ParamFormat = "{0}", ExtendMD5 = false)]
        public int? MType { get; set; }

        /// <summary>
        /// 原登录密码（支付密码）
        /// </summary>
        [MireVoRequestParameter("oldpass", typeof(string), FieldMinLength = 6, FieldMaxLength = 20, DefaultValue = "", ParamFormat = "{0}", ExtendMD5 = false, IsMD5 = true)]
        public string Oldpass { get; set; }

        /// <summary>
        /// 新登录密码（支付密码）
        /// </summary>
        [MireVoRequestParameter("newpass", typeof(string), FieldMinLength = 6, FieldMaxLength = 20, DefaultValue = "", ParamFormat = "{0}", ExtendMD5 = false, IsMD5 = true)]
        public string Newpass { get; set; }

    }
}

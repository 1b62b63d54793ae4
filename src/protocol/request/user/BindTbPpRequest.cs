using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user
{
    /// <summary>
    /// 绑定(修改)淘宝拍拍接口请求的实体类
    /// </summary>
    [MireVoRequest("cn.fennonex.api.bindtbpp", "绑定(修改)淘宝拍拍接口")]
    public class BindTbPpRequest : MireVoRequest<BindTbPpResponse, UserResponseStatusCode>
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
        /// 支付阿里后台密码 
        /// </summary>
        [MireVoRequestParameter("paypwd", typeof(string), FieldMinLength = 6, FieldMaxLength = 16, DefaultValue = "", ParamFormat = "{0}", ExtendMD5 = false, IsMD5 = true)]
        public string Paypwd { get; set; }

        /// <summary>
        /// 接口类别标示 1：淘宝; 2：拍拍
        /// </summary>
        [MireVoRequestParameter("type", typeof(int?), FieldMinLength = 1, FieldMaxLength = 1, DefaultValue = "", ParamFormat = "{0}", ExtendMD5 = false)]
        public int? Type { get; set; }

        /// <summary>
        /// 对应卖家昵称 
        /// </summary>
        [MireVoRequestParameter("name", typeof(string), FieldMinLength = 5, FieldMaxLength = 12, DefaultValue = "", ParamFormat = "{0}", ExtendMD5 = false)]
        public string Name { get; set; }
    }
}

/*
 * Holds the user profile values returned after an update under the XML root userinfo. These are
 * the mobile number, email, ID card number and company, each a plain string property, plus the
 * status read as a user status code.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;
using System.Xml.Serialization;
namespace cn.fennonex.desktop.fenxiao.service.protocol.response.user
{
    /// <summary>
    /// 修改用户信息响应
    /// </summary>
    [Serializable, XmlRoot("userinfo")]
    public class UpdateInfoResponse:MireVoResponse<UserResponseStatusCode>
    {
        /// <summary>
        /// Mobile alone has NeedRegExp, paired with the pattern \d{11}, eleven decimal digits; the
        /// other fields have no pattern.
        /// </summary>
        private String _mobile;
        /// <summary>
        /// 手机号码
        /// </summary>
        [MireVoResponseField("mobile", typeof(String), NeedRegExp = true, FieldRegExp = "\\d{11}")]
        public String Mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }
        private String _email;
        /// <summary>
        /// 电子邮箱
        /// </summary>
        [MireVoResponseField("email", typeof(String))]
        public String Email
        {
            get { return _email; }
            set { _email = value; }
        }
        private String _idCard;
        /// <summary>
        /// 身份证号
        /// </summary>
        [MireVoResponseField("idcard", typeof(String))]
        public String Idcard
        {
            get { return _idCard; }
            set { _idCard = value; }
        }
        private String _company;
        /// <summary>
        /// 公司名称
        /// </summary>
        [MireVoResponseField("company", typeof(String))]
        public String Company
        {
            get { return _company; }
            set { _company = value; }
        }
        public override UserResponseStatusCode GetStatusCode()
        {
            // Casting Status to the enum does not check that the value is defined.
            return (UserResponseStatusCode)Status;
        }
    }
}

/*
 * Holds a logon reply under the XML root userinfo: the user id, the user level as a raw int and
 * the session token. Its status is read as a user status code.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;
using System.Xml.Serialization;
namespace cn.fennonex.desktop.fenxiao.service.protocol.response.user
{
    /// <summary>
    /// 用户登陆相应
    /// </summary>
    [Serializable,XmlRoot("userinfo")]
    public class UserLogonResponse:MireVoResponse<UserResponseStatusCode>
    {
        private String _userId;
        /// <summary>
        /// 用户唯一标识
        /// </summary>
        [MireVoResponseField("userid", typeof(String))]
        public String UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// Raw int from userlevel, not the UserLevel enum.
        /// </summary>
        private int _userLevel;
        /// <summary>
        /// 用户等级
        /// </summary>
        [MireVoResponseField("userlevel", typeof(int))]
        public int UserLevel
        {
            get { return _userLevel; }
            set { _userLevel = value; }
        }
        /// <summary>
        /// The token string under the key token; request classes such as ItemSearchRequest pair a
        /// token with the user id.
        /// </summary>
        private String _token;
        /// <summary>
        /// 会话标识
        /// </summary>
        [MireVoResponseField("token", typeof(String))]
        public String Token
        {
            get { return _token; }
            set { _token = value; }
        }
        public override UserResponseStatusCode GetStatusCode()
        {
            return (UserResponseStatusCode)Status;
        }
    }
}

/*
 * Holds the user level returned after an upgrade, under the XML root userinfo, with its status
 * read as a user status code.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;
using System.Xml.Serialization;
namespace cn.fennonex.desktop.fenxiao.service.protocol.response.user
{
    /// <summary>
    /// 用户升级响应
    /// </summary>
    [Serializable, XmlRoot("userinfo")]
    public class LevelUpResponse:MireVoResponse<UserResponseStatusCode>
    {
        /// <summary>
        /// Kept as a raw int under userlevel rather than as the UserLevel enum that the modules
        /// use.
        /// </summary>
        private int _userLevel;
        /// <summary>
        /// 最新用户等级
        /// </summary>
        [MireVoResponseField("userlevel", typeof(int))]
        public int UserLevel
        {
            get { return _userLevel; }
            set { _userLevel = value; }
        }
    
        public override UserResponseStatusCode GetStatusCode()
        {
            return (UserResponseStatusCode)Status;
        }
    }
}

/*
 * A response read from an XML root named userinfo that carries one userlevel integer.
 * GetStatusCode turns the base's Status value into a UserResponseStatusCode.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.user
{
    [Serializable()]
    [System.Xml.Serialization.XmlRoot("userinfo")]
    public class FxLevelUpResponse : MireVoResponse<UserResponseStatusCode>
    {
        private int _UserLevel;

        [MireVoResponseField("userlevel", typeof(int), false, false, "", false, false, false)]
        public int UserLevel
        {
            get { return _UserLevel; }
            set { _UserLevel = value; }
        }


        /// <summary>
        /// 转换为错误码枚举类型
        /// </summary>
        /// <returns>错误码枚举类型</returns>
        public override UserResponseStatusCode GetStatusCode()
        {
            // This is a plain enum cast, so an integer with no matching member still converts
            // without error.
            return (UserResponseStatusCode)Status;
        }
    }
}

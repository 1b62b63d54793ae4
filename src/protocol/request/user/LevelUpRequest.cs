/*
 * Describes a request whose MireVoRequestAttribute carries a service name and a description, with
 * four properties marked as request parameters. BusinessEngine.RequestsInformation collects these
 * attributes by reflection and keys them by upper-cased names. Its base type pairs this request
 * with LevelUpResponse and UserResponseStatusCode.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user
{
    [MireVoRequestAttribute("cn.fennonex.api.levelup", "体验版用户升级")]
    public class LevelUpRequest : MireVoRequest<LevelUpResponse, UserResponseStatusCode>
    {
        private string _UserId;

        /// <summary>
        /// 用户编号
        /// </summary>
        [MireVoRequestParameter("userid", typeof(String), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public string UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private string _Token;

        /// <summary>
        /// Session的Key
        /// </summary>
        [MireVoRequestParameter("token", typeof(String), 32, 32, "", "{0}", false, "", "", false, false, "")]
        public string Token
        {
            get { return _Token; }
            set { _Token = value; }
        }

        private string _Activecode;

        /// <summary>
        /// 激活码
        /// </summary>
        [MireVoRequestParameter("activecode", typeof(String), 16, 16, "", "{0}", false, "", "", false, false, "")]
        public string Activecode
        {
            get { return _Activecode; }
            set { _Activecode = value; }
        }

        /// <summary>
        /// The field is nullable, so this parameter can be left unset. The property comment lists 0
        /// and 1 as its values.
        /// </summary>
        private int? _Mtype;

        /// <summary>
        /// 用户类型
        /// = 0 : 小B
        /// = 1 : 大B
        /// </summary>
        [MireVoRequestParameter("mtype", typeof(int?), 1, 1, "", "{0}", false, "", "", false, false, "")]
        public int? Mtype
        {
            get { return _Mtype; }
            set { _Mtype = value; }
        }
    }
}

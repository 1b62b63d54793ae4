/*
 * Declares the user id and token parameters of the JBActiveIXNEVEL request, answered by a
 * JBActiveIXNEVELResponse with a user status code.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user
{
    /// <summary>
    /// Request for cn.fennonex.api.jbactivejyt.
    /// </summary>
    [MireVoRequest("cn.fennonex.api.jbactivejyt", "捷贝用户激活捷易通")]
    public class JBActiveIXNEVELRequest : MireVoRequest<JBActiveIXNEVELResponse, UserResponseStatusCode>
    {
        private string _UserId;
        /// <summary>
        /// NeedUrlEncode marks the user id for URL encoding, which the Fxlevelup request's user id
        /// does not ask for.
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7, NeedUrlEncode = true)]
        public string UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private string _Token;
        /// <summary>
        /// Fixed at 32 characters.
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 32, 32)]
        public string Token
        {
            get { return _Token; }
            set { _Token = value; }
        }
    }
}

/*
 * Declares the two parameters of the Fxlevelup request, user id and session token, whose reply is
 * parsed as FxLevelUpResponse with a UserResponseStatusCode status.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user
{
    /// <summary>
    /// Request for cn.fennonex.api.fxlevelup.
    /// </summary>
    [MireVoRequest("cn.fennonex.api.fxlevelup", "分销版用户升级")]
    public class FxlevelupRequest : MireVoRequest<FxLevelUpResponse, UserResponseStatusCode>
    {
        private string _UserId;
        /// <summary>
        /// userid is 1 to 7 characters. Unlike the IXNEVEL request, it is not URL-encoded.
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7)]
        public string UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private string _Token;
        /// <summary>
        /// The token's bounds are both 32, so only a 32-character token fits.
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 32, 32)]
        public string Token
        {
            get { return _Token; }
            set { _Token = value; }
        }
    }
}

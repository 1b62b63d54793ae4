/*
 * Request for the API method "cn.fennonex.api.sign", which signs the software distribution
 * agreement. Its response is a SignResponse, read with SoftResponseStatusCode. It sends only the
 * session credentials, under the keys "userid" and "token", with no other parameters.
 */
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
namespace cn.fennonex.desktop.fenxiao.service.protocol.request.soft
{
    [MireVoRequest("cn.fennonex.api.sign", "签署软件分销协议")]
    public class SignRequest : MireVoRequest<SignResponse, SoftResponseStatusCode>
    {
        private string _userId;
        private string _token;

        /// <summary>
        /// The wire key comes from the attribute's first argument, not from the property name.
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public string UserId
        {
            get { return _userId; }
            set
            {
                _userId = value;
            }
        }

        [MireVoRequestParameter("token", typeof(string), 32, 32, "", "{0}", false, "", "", false, false, "")]
        public string Token
        {
            get { return _token; }
            set
            {
                _token = value;
            }
        }



    }
}

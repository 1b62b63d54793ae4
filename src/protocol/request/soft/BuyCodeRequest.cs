using cn.fennonex.desktop.fenxiao.service.protocol.response.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.soft
{
    /// <summary>
    /// 采购软件激活码操作的请求类
    /// </summary>
    [MireVoRequest("cn.fennonex.api.buycode", "采购软件激活码")]
    public class BuyCodeRequest : MireVoRequest<BuyCodeResponse, SoftResponseStatusCode>
    {

        /// <summary>
        /// 定义 userid 参数的XMl类
        /// </summary>
        private string userId;
        /// <summary>
        /// 定义 userid 属性
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// 定义 token 参数的XMl类
        /// </summary>
        private string token;
        /// <summary>
        /// 定义 token 属性
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 32, 32, "", "{0}", false, "", "", false, false, "")]
        public string Token
        {
            // The token must be exactly 32 characters, while the user id may be 1 to 7.
            get { return token; }
            set { token = value; }
        }

        /// <summary>
        /// 定义 paypwd 参数的XMl类
        /// </summary>
        private string paypwd;
        /// <summary>
        /// 定义 paypwd 属性
        /// </summary>
        [MireVoRequestParameter("paypwd", typeof(string), 6, 16, "", "{0}", false, "", "", false, false, "", IsMD5 = true)]
        public string Paypwd
        {
            // Set the plain payment password of 6 to 16 characters; IsMD5 marks it to be hashed as
            // MD5 before it is sent, so the plain text is not sent as given.
            get { return paypwd; }
            set { paypwd = value; }
        }

        /// <summary>
        /// 定义 amount 属性
        /// </summary>
        [MireVoRequestParameter("amount", typeof(int), 1, 4, "", "{0}", false, "", "", false, false, "")]
        public int Amount { get; set; }

        /// <summary>
        /// 定义 codetype 参数的XMl类
        /// </summary>
        private int? codetype;
        /// <summary>
        /// 定义 codetype 属性
        /// </summary>
        [MireVoRequestParameter("codetype", typeof(int?), 1, 1, "", "{0}", false, "", "", false, false, "")]
        public int? Codetype
        {
            // The code type is declared as a single digit, with length 1 to 1; it is nullable so
            // it can be left unset.
            get { return codetype; }
            // Codetype can stay null, but Amount is a non-nullable int and is 0 when never
            // assigned.
            set { codetype = value; }
        }
    }
}

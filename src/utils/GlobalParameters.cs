/*
 * Holds the Taobao app credentials and the endpoint addresses used for Taobao calls.
 */
namespace cn.fennonex.desktop.fenxiao.service.utils
{
    public static class GlobalParameters
    {
        internal const string MIREVO_TAOBAO_APPKEY = "YOUR_TAOBAO_APPKEY";
        internal const string MIREVO_TAOBAO_APPSECRET = "YOUR_TAOBAO_APPSECRET";

        /// <summary>
        /// Built once at type initialization by inserting the app key into the query string; the
        /// fallback address below is built the same way.
        /// </summary>
        public static readonly string TAOBAO_GETSESSION_URL
            = string.Format("http://container.api.taobao.com/container?appkey={0}&encode=utf-8"
            , MIREVO_TAOBAO_APPKEY);

        public static readonly string TAOBAO_FALLBACK_URL_HEAD
            = string.Format("http://distribution.example/member/getret.aspx?top_appkey={0}"
            , MIREVO_TAOBAO_APPKEY);

        public static readonly string TAOBAO_API_URL
            = "http://gw.api.taobao.com/router/rest";

    }
}

/*
 * Posts a dictionary of parameters as a form body to a URL and returns the reply text.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace cn.fennonex.desktop.fenxiao.service.utils
{
    /// <summary>
    /// 向业务服务器提交请求的网络工具
    /// </summary>
    public class MireVoWebUtils
    {
        /// <summary>
        /// 以 application/x-www-form-urlencoded (UTF-8) 方式 POST 参数，返回响应正文
        /// </summary>
        public string DoPost(string url, Dictionary<string, string> parameters)
        {
            // Pairs are joined with '&' in the dictionary's enumeration order, with each key and
            // value URL-encoded as UTF-8, so {a: "x y", b: "1"} gives a=x+y&b=1.
            var body = new StringBuilder();
            foreach (var pair in parameters)
            {
                if (body.Length > 0) body.Append('&');
                body.Append(HttpUtility.UrlEncode(pair.Key)).Append('=').Append(HttpUtility.UrlEncode(pair.Value));
            }
            byte[] data = Encoding.UTF8.GetBytes(body.ToString());
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            // The length is the UTF-8 byte count, which exceeds the character count when the text
            // has non-ASCII characters.
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            // GetResponse throws WebException on an error status, so only the body of a successful
            // reply is returned.
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}

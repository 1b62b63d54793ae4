/*
 * Turns an XML response body into the response type T by deserializing it with XmlSerializer from
 * the body's UTF-8 bytes. Parse first requires that the body contain an element tag, throwing
 * otherwise, then deserializes; serializer construction and deserialization failures are only
 * written to the debug output, in which case Parse returns null.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Text.RegularExpressions;

using cn.fennonex.desktop.fenxiao.service.protocol;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.parser
{
    public class MireVoXmlParser<T, U>
    where T : MireVoResponse<U>
    {
        private static Regex regex;

        static MireVoXmlParser()
        {
            // Matches the first '<' followed by word characters and a space or '>'; an "<?xml
            // ...?>" declaration is skipped because '?' is not a word character, so for
            // "<userinfo>" group 1 is "userinfo".
            regex = new Regex(@"<(\w+?)[ >]", RegexOptions.Compiled);
        }

        public MireVoXmlParser()
        {
        }


        private string GetRootElement(string body)
        {
            Match mc = regex.Match(body);
            if (mc.Success)
            {
                return mc.Groups[1].ToString();
            }
            else throw new Exception("Invalid XML response format!");
        }

        public T Parse(string body)
        {
            XmlSerializer serializer = null;
            try
            {
                serializer = new XmlSerializer(typeof(T));
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.StackTrace);
            }

            string root = this.GetRootElement(body);

            object response = null;

            try
            {
                using (Stream st = new MemoryStream(Encoding.UTF8.GetBytes(body)))
                {
                    response = serializer.Deserialize(st);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.StackTrace);
            }

            return (T)response;
        }

    }
}

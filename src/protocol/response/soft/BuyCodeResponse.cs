/*
 * Response to a code purchase, read from a softinfo XML root. It carries the bought activecode and
 * its codetype as a plain int.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.soft
{
    [XmlRoot("softinfo")]
    [Serializable]
    public class BuyCodeResponse : MireVoResponse<SoftResponseStatusCode>
    {
        [MireVoResponseField("codetype", typeof(int), false, false, "", false, false, false)]
        public int Codetype { get; set; }

        [MireVoResponseField("activecode", typeof(string), false, false, "", false, false, false)]
        public string Activecode { get; set; }

        /// <summary>
        /// This is a plain cast, so a Status outside SoftResponseStatusCode's members still
        /// converts, to an unnamed value.
        /// </summary>
        public override SoftResponseStatusCode GetStatusCode()
        {
            return (SoftResponseStatusCode)Status;
        }
    }
}

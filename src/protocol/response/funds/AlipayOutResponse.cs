/*
 * Response read from a fundinfo XML root for a withdrawal to Alipay; it declares no fields and
 * only casts the inherited Status to FundsResponseStatusCode.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.funds
{
    /// <summary>
    /// 钱包余额提现到支付宝的返回数据
    /// </summary>
    [XmlRoot("fundinfo")]
    [Serializable]
    public class AlipayOutResponse : MireVoResponse<FundsResponseStatusCode>
    {
        public override FundsResponseStatusCode GetStatusCode()
        {
            return (FundsResponseStatusCode)Status;
        }
    }
}

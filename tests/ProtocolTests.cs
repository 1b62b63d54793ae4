/*
 * Tests the protocol layer directly, without the engine. It checks how requests build and validate
 * their parameters, and how the XML parser turns reply elements into typed fields and a status.
 * Requests are built as objects and their Parameters are read; replies are parsed from literal
 * XML.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using cn.fennonex.desktop.fenxiao.service.protocol.parser;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    public class ProtocolTests
    {
        /// <summary>
        /// Takes the MD5 hash as 32 hex digits (BitConverter gives them in upper case, with dashes,
        /// which are removed) and keeps the 16 digits from index 8 through 23.
        /// </summary>
        static string ShortMd5(string text)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").Substring(8, 16);
        }

        [Fact]
        public void RequestParametersFollowTheirRules()
        {
            var logon = new UserLogonRequest { UserName = "张三丰", PassWord = "secret1", Version = "1.0.0" };
            // The user name is sent URL-encoded, so 张三丰 goes out as percent-escaped UTF-8 bytes.
            Assert.Equal(HttpUtility.UrlEncode("张三丰"), logon.Parameters["username"]);
            // The password is never sent in plain text; it is sent as the 16-digit slice of its
            // MD5.
            Assert.Equal(ShortMd5("secret1"), logon.Parameters["password"]);

            // A hash given as passwordmd5 replaces the computed one exactly as given.
            logon.AutoApply(P("passwordmd5", "0123456789ABCDEF"));
            Assert.Equal("0123456789ABCDEF", logon.Parameters["password"]);

            logon = new UserLogonRequest { UserName = "张三丰", Version = "1.0.0" };
            // Without a password, the parameter is left out rather than sent empty.
            Assert.False(logon.Parameters.ContainsKey("password"));
            logon.Version = null;
            // Reading Parameters runs the checks, so a null Version throws only at this read.
            Assert.Throws<MireVoRequestParameterInvalidException>(() => logon.Parameters);
            logon = new UserLogonRequest { UserName = "x", Version = "1.0.0" };
            // A one-character user name is refused.
            Assert.Throws<MireVoRequestParameterInvalidException>(() => logon.Parameters);

            var info = new UpdateInfoRequest { UserId = "1000", Token = new string('a', 32), Paypwd = "paypass1", Mobile = "1381234567x", Email = "someone@example.com", Idcard = "44010019900101123X" };
            // The letter in "1381234567x" makes the mobile number invalid.
            Assert.Throws<MireVoRequestParameterInvalidException>(() => info.Parameters);
            info.Mobile = "13812345678";
            Assert.Equal("13812345678", info.Parameters["mobile"]);

            var pwd = new UpdatePwdRequest { UserId = "1000", Token = new string('a', 32), MType = 1, Oldpass = "secret1", Newpass = "secret2" };
            // All five properties that are set become parameters.
            Assert.Equal(5, pwd.Parameters.Count);
            // AutoApply checks what it applies, and mtype given as the string "1" is refused.
            Assert.Throws<MireVoRequestParameterInvalidException>(() => new UpdatePwdRequest().AutoApply(P("mtype", "1")));
        }

        static QueryInfoResponse Parse(string elements)
        {
            // Wraps the elements in the userinfo root that QueryInfoResponse parses.
            return new MireVoXmlParser<QueryInfoResponse, UserResponseStatusCode>().Parse("<userinfo>" + elements + "</userinfo>");
        }

        [Fact]
        public void RepliesAreParsedByTheirFieldRules()
        {
            // The user name arrives percent-encoded in UTF-8 and is decoded into 张三.
            const string profile = "<userid>1000</userid><username>%e5%bc%a0%e4%b8%89</username><userlevel>1</userlevel><truename>x</truename>"
                + "<idcard>1</idcard><mobile>1</mobile><email>e</email><tbsession/><paipainame/><company/><addtime>2020-01-02 03:04:05</addtime>";
            var ok = Parse("<status>1</status>" + profile + "<taobaoname>shop</taobaoname>");
            var fields = ok.Fields;
            Assert.Equal("张三", fields["username"]);
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), fields["addtime"]);
            Assert.False(ok.StatusInformation.IsError);

            // The same profile without taobaoname throws a NullReferenceException when Fields is
            // read.
            Assert.Throws<NullReferenceException>(() => Parse("<status>1</status>" + profile).Fields);

            var stale = Parse("<status>16</status>");
            // Status 16 is mapped to a status that asks for the token to be reset.
            Assert.True(stale.StatusInformation.TokenReset);
            Assert.Equal(16, stale.StatusInformation.StatusCode);
            // A status code with no mapping gives a null StatusInformation.
            Assert.Null(Parse("<status>99</status>").StatusInformation);
        }
    }
}

using System;
using System.Collections.ObjectModel;
using cn.fennonex.desktop.fenxiao.service.model.soft;
using cn.fennonex.desktop.fenxiao.service.model.activecode;
using cn.fennonex.desktop.fenxiao.service.protocol.parser;
using cn.fennonex.desktop.fenxiao.service.protocol.request.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.response.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    public class SoftTests
    {
        [Fact]
        public void BuyCodeIsRefusedForATrialUser()
        {
            var a = NewSession();
            // amount is a plain int here, while codetype is nullable.
            var outcome = Run("SOFT", "BUYCODE", P("amount", 1, "paypwd", a.PayPwd, "codetype", (int?)1));
            Refused(outcome, 4);
            // Besides the status, the reply carries the refusal text in statusinfo.
            Assert.Equal("体验版不可分销软件", outcome.Results["statusinfo"]);
        }

        [Fact]
        public void QueryAllCodeFindsNoUsableCode()
        {
            NewSession();
            // The new user has no usable code, so the module answers status 10.
            Refused(Run("SOFT", "QUERYALLCODE", P()), 10);
        }

        [Fact]
        public void QueryCodeAnswersAnUnknownCode()
        {
            NewSession();
            // A code the server doesn't know is answered with status 9.
            Refused(Run("SOFT", "QUERYCODE", P("activecode", "ABCDEFGHIJKLMNOP")), 9);
        }

        [Fact]
        public void ActiveCodeConvertsAQueryCodeResult()
        {
            // The spaces around the codestatus value still convert: " 1 " gives USED, and codetype
            // 2 gives SUPPLIY.
            var reply = new MireVoXmlParser<QueryCodeResponse, SoftResponseStatusCode>().Parse("<softinfo><status>1</status>"
                + "<activecode>ABCDEFGHIJKLMNOP</activecode><codetype>2</codetype><codestatus> 1 </codestatus>"
                + "<usemember>user1</usemember><usetime>2020-01-02 03:04:05</usetime></softinfo>");
            var code = ActiveCode.ConvertQueryResponse(reply.Fields);
            Assert.Equal("ABCDEFGHIJKLMNOP", code.CodeString);
            Assert.Equal(ActiveCodeType.SUPPLIY, code.CodeType);
            Assert.Equal(ActiveCodeStatus.USED, code.CodeStatus);
            Assert.Equal("user1", code.ActiveUser);
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), code.ActiveDate);
        }

        [Fact]
        public void SignIsRefusedForATrialUser()
        {
            NewSession();
            Refused(Run("SOFT", "SIGN", P()), 4);
        }

        [Fact]
        public void NoticeRequestReadsThePostedNotices()
        {
            NewSession();
            // The notice has "&" in its text, a link, and highlighting turned on.
            Server.PostNotice("系统维护 & 升级通知", "http://notice.example/1", true);
            var reply = new NoticeRequest { UserId = Engine.CurrentContext.UserId, Token = Engine.CurrentContext.Token }.Execute(new Harness());
            Assert.False(reply.StatusInformation.IsError);
            var list = (ObservableCollection<Notice>)reply.Fields["noticelists"];
            // Notices posted by earlier tests may be listed too, so the newest one is taken from
            // the end.
            var notice = list[list.Count - 1];
            Assert.Equal("系统维护 & 升级通知", notice.Content);
            // The newest notice's Num equals the length of the list.
            Assert.Equal(list.Count, notice.Num);
            Assert.True(notice.HLight);
            Assert.True(notice.HasUrl);
        }
    }
}

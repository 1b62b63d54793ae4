using System;
using System.Collections.ObjectModel;
using System.Linq;
using cn.fennonex.desktop.fenxiao.service.model.fund;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    public class FundsTests
    {
        static double Balance()
        {
            // Ok asserts that QUERYINFO succeeded, and the "money" result is unboxed as a double.
            return (double)Ok("USER", "QUERYINFO", P()).Results["money"];
        }

        [Fact]
        public void AlipayInAnswersAPayAddressWithoutCrediting()
        {
            NewSession();
            // Here the amount is a nullable double and paytype is a plain int.
            var reply = Ok("FUNDS", "ALIPAYIN", P("amount", (double?)100, "paytype", 1)).Results;
            Assert.StartsWith(Server.BaseUrl, (string)reply["returl"]);
            // Asking for a pay address credits nothing, so the new user's balance stays at 0.
            Assert.Equal(0d, Balance());
        }

        [Fact]
        public void NetdirectAnswersAPayAddressAndCreditsNothing()
        {
            NewSession();
            var reply = Ok("FUNDS", "NETDIRECT", P("amount", "100", "bankcode", "ICBC", "bankname", "工商银行")).Results;
            Assert.StartsWith(Server.BaseUrl, (string)reply["returl"]);
            Assert.Equal(0d, Balance());
        }

        [Fact]
        public void AlipayOutWithdrawsOnlyWhatTheWalletHolds()
        {
            var a = NewSession();
            // The same parameters are used for both runs below: 30 is taken out to an Alipay
            // account.
            var withdraw = P("mtype", (int?)1, "account", "me@alipay.example", "truename", "张三", "amount", (double?)30);
            // The empty wallet can't give 30, so the module answers status 10.
            Refused(Run("FUNDS", "ALIPAYOUT", withdraw), 10);
            Server.Credit(a.Id, 100);
            // After a credit of 100, withdrawing 30 leaves 100 − 30 = 70.
            Ok("FUNDS", "ALIPAYOUT", withdraw);
            Assert.Equal(70d, Balance());
        }

        [Fact]
        public void FundListListsTheRecordsInTheRange()
        {
            var a = NewSession();
            // The range runs from one hour before now to one hour after, so it covers the records
            // this test makes.
            var range = P("fundtype", (int?)0, "startdate", (DateTime?)DateTime.Now.AddHours(-1), "enddate", (DateTime?)DateTime.Now.AddHours(1));
            // With no records in the range yet, the module answers status 8.
            Refused(Run("FUNDS", "FUNDLIST", range), 8);
            Server.Credit(a.Id, 100);
            Ok("FUNDS", "ALIPAYOUT", P("mtype", (int?)1, "account", "me@alipay.example", "truename", "张三", "amount", (double?)40));
            var list = (ObservableCollection<FundListItem>)Ok("FUNDS", "FUNDLIST", range).Results["fundlists"];
            Assert.Equal(new[] { FundListType.DEPOSIT, FundListType.WITHDRAW }, list.Select(f => f.FundType).ToArray());
            // Each record carries the balance after it: 100 after the deposit, then 100 − 40 = 60
            // after the withdrawal.
            Assert.Equal(new[] { 100d, 60d }, list.Select(f => f.Balance));
            range["fundtype"] = (int?)2;
            // With fundtype 2, only one of the two records is listed.
            Assert.Single((ObservableCollection<FundListItem>)Ok("FUNDS", "FUNDLIST", range).Results["fundlists"]);
            // A range from three to two hours ago holds no record, so the module again answers
            // status 8.
            range["startdate"] = (DateTime?)DateTime.Now.AddHours(-3);
            range["enddate"] = (DateTime?)DateTime.Now.AddHours(-2);
            Refused(Run("FUNDS", "FUNDLIST", range), 8);
        }

        [Fact]
        public void AStaleTokenInFundsLogsTheSessionOut()
        {
            var a = NewSession();
            // After the second logon, the engine's token is stale, so the next FUNDS call answers
            // status 3 and the session is logged out.
            LogOnElsewhere(a);
            LoggedOut(Run("FUNDS", "ALIPAYIN", P("amount", (double?)100, "paytype", 1)), 3);
        }
    }
}

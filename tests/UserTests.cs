/*
 * Covers the USER module and the engine that runs it. It exercises logon and logout state in
 * Engine.CurrentContext, profile and password changes guarded by the pay password, and
 * verification codes read back from the server's outbox. It also checks the level tests that stop
 * a module before it runs. The last tests go below the request helpers to BusinessModule and
 * IBusinessEventHandler, checking how a failing module reports itself and how attributed handler
 * methods are attached and detached.
 */
using System.Linq;
using System.Threading;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    public class UserTests
    {
        [Fact]
        public void RegistStoresTheUserAndRefusesATakenName()
        {
            var a = Register();
            // Registering again under a name already taken is refused with 2, even though every
            // other field differs.
            Refused(Run("USER", "REGIST", P("username", a.Name, "password", "another1", "paypwd", "paypass2", "truename", "李四",
                "idcard", "110100199001019999", "mobile", "13999999999", "email", "other@example.com")), 2);
        }

        [Fact]
        public void LogonSetsTheSessionAndLoadsTheLoggedOnBlocks()
        {
            NewSession();
            Assert.False(string.IsNullOrEmpty(Engine.CurrentContext.UserId));
            Assert.Equal(32, Engine.CurrentContext.Token.Length);
            // UserLevel is a set of flags, so the TRIAL bit is tested with a mask and not compared
            // as a whole value.
            Assert.True((Engine.CurrentContext.UserLevel & UserLevel.TRIAL) != 0);
            foreach (var block in new[] { "FUNDS", "SHOP", "SOFT" }) Assert.True(Engine.IsExistBlock(block), block);
        }

        [Fact]
        public void LogonWithAWrongPasswordIsRefused()
        {
            var a = NewSession();
            Ok("USER", "LOGOUT", P());
            Refused(Run("USER", "LOGON", P("username", a.Name, "password", "wrongpass")), 7);
            Assert.Null(Engine.CurrentContext.Token);
        }

        [Fact]
        public void LogoutClearsTheSessionTwiceInOneProcess()
        {
            // Two rounds check that logging out resets the context fully enough to repeat in one
            // process. Token and user id become null, the level drops back to NORMAL, and FUNDS
            // modules are refused.
            for (var round = 0; round < 2; round++)
            {
                NewSession();
                Ok("USER", "LOGOUT", P());
                Assert.Null(Engine.CurrentContext.Token);
                Assert.Null(Engine.CurrentContext.UserId);
                Assert.Equal(UserLevel.NORMAL, Engine.CurrentContext.UserLevel);
                var refused = Run("FUNDS", "FUNDLIST", P());
                Assert.Contains("required higher User Level", refused.Exception.TraceDescription);
            }
        }

        [Fact]
        public void QueryInfoKeepsTheProfileInTheSession()
        {
            var a = NewSession();
            var info = Ok("USER", "QUERYINFO", P()).Results;
            Assert.Equal(a.Name, info["username"]);
            Assert.Equal("张三", info["truename"]);
            Assert.Equal(a.Mobile, info["mobile"]);
            Assert.Equal("", info["taobaoname"]);
            // QUERYINFO also stores the full profile in the context, typed as QueryInfoResponse.
            var user = (QueryInfoResponse)Engine.CurrentContext.User;
            Assert.Equal("Acme Trading", user.Company);
            Assert.Equal("体验用户", Engine.CurrentContext.UserTypeString);
        }

        [Fact]
        public void AStaleTokenLogsTheSessionOut()
        {
            var a = NewSession();
            LogOnElsewhere(a);
            // The USER module reports a stale token with status 16, while SOFT and TRADE use 3.
            LoggedOut(Run("USER", "QUERYINFO", P()), 16);
        }

        [Fact]
        public void UpdateInfoChangesTheProfileWithTheRightPayPassword()
        {
            var a = NewSession();
            // This dictionary is reused and edited in place below, so each later call carries the
            // earlier changes.
            var change = P("paypwd", a.PayPwd, "mobile", "13811112222", "email", "new" + a.Email, "idcard", "44010019900101123X", "company", "NewCo");
            Ok("USER", "UPDATEINFO", change);
            var info = Ok("USER", "QUERYINFO", P()).Results;
            Assert.Equal("13811112222", info["mobile"]);
            Assert.Equal("NewCo", info["company"]);
            change["paypwd"] = "wrongpay1";
            // A wrong pay password refuses the update with 23.
            Refused(Run("USER", "UPDATEINFO", change), 23);
            change["mobile"] = "1381111222x";
            // The pay password is still wrong here, and a mobile containing a letter makes Run
            // report an Exception.
            Assert.NotNull(Run("USER", "UPDATEINFO", change).Exception);
        }

        [Fact]
        public void UpdatePwdChangesTheLoginPasswordAfterTheOldOneIsChecked()
        {
            var a = NewSession();
            // mtype 0 selects the login password, and a wrong old password gives 21. Once the
            // password is changed, the old one no longer logs on and gives 7.
            Refused(Run("USER", "UPDATEPWD", P("mtype", (int?)0, "oldpass", "notmine1", "newpass", "newsecret1")), 21);
            Ok("USER", "UPDATEPWD", P("mtype", (int?)0, "oldpass", a.Password, "newpass", "newsecret1"));
            Ok("USER", "LOGOUT", P());
            Refused(Run("USER", "LOGON", P("username", a.Name, "password", a.Password)), 7);
            Ok("USER", "LOGON", P("username", a.Name, "password", "newsecret1"));
        }

        [Fact]
        public void BindTbPpGivesTheTaobaoLevel()
        {
            var a = NewSession();
            Refused(Run("USER", "BINDTBPP", P("paypwd", "wrongpay1", "type", (int?)1, "name", "myshop01")), 23);
            Ok("USER", "BINDTBPP", P("paypwd", a.PayPwd, "type", (int?)1, "name", "myshop01"));
            var info = Ok("USER", "QUERYINFO", P()).Results;
            Assert.Equal("myshop01", info["taobaoname"]);
            Assert.False(string.IsNullOrEmpty((string)info["tbsession"]));
            // Binding also adds the TAOBAO bit to the session's level, which TopTests shows
            // TOP_ITEM_CATS_GET requires.
            Assert.True((Engine.CurrentContext.UserLevel & UserLevel.TAOBAO) != 0);
        }

        [Fact]
        public void AVerificationCodeResetsTheLoginPassword()
        {
            var a = NewSession();
            Ok("USER", "LOGOUT", P());
            // A recipient other than the user's email is refused with 14.
            Refused(Run("USER", "SENDVCODE", P("username", a.Name, "mtype", (int?)0, "recipient", "someone@example.com")), 14);
            Ok("USER", "SENDVCODE", P("username", a.Name, "mtype", (int?)0, "recipient", a.Email));
            // The last message sent to the user's email holds the code.
            var code = Server.Outbox.Last(m => m.Key == a.Email).Value;
            // The wrong code is chosen to differ from the real one: 111111 if the real code is
            // 000000, otherwise 000000. It is refused with 15.
            Refused(Run("USER", "VERIFICATIONVCODE", P("mtype", 0, "username", a.Name, "newpass", "forgot1", "vcode", code == "000000" ? "111111" : "000000")), 15);
            Ok("USER", "VERIFICATIONVCODE", P("mtype", 0, "username", a.Name, "newpass", "forgot1", "vcode", code));
            LogOn(new Account { Name = a.Name, Password = "forgot1" });
        }

        [Fact]
        public void AVerificationCodeByMobileResetsThePayPassword()
        {
            var a = NewSession();
            Ok("USER", "SENDVCODE", P("username", a.Name, "mtype", (int?)1, "recipient", a.Mobile));
            var code = Server.Outbox.Last(m => m.Key == a.Mobile).Value;
            // After the mobile code, newpay1 is the pay password. BINDTBPP refuses the old one
            // with 23 and accepts the new one.
            Ok("USER", "VERIFICATIONVCODE", P("username", a.Name, "newpass", "newpay1", "vcode", code));
            Refused(Run("USER", "BINDTBPP", P("paypwd", a.PayPwd, "type", (int?)2, "name", "ppshop01")), 23);
            Ok("USER", "BINDTBPP", P("paypwd", "newpay1", "type", (int?)2, "name", "ppshop01"));
        }

        [Fact]
        public void LevelUpAndPartnerActivationsAreRefused()
        {
            var a = NewSession();
            // A made-up activation code is refused with 17, and an unknown partner account with
            // 10.
            Refused(Run("USER", "LEVELUP", P("activecode", "ABCDEFGHIJKLMNOP", "mtype", (int?)0)), 17);
            Refused(Run("USER", "JYTUERACTIVE", P("username", "partner1", "password", "partnerpw")), 10);
            var noTaobao = Run("USER", "JBACTIVEJYT", P());
            Refused(noTaobao, 26);
            Assert.Equal("未绑定淘宝帐号不可激活捷易通", noTaobao.Results["statusinfo"]);
            // JBACTIVEJYT first refuses with 26 and that message because no Taobao account is
            // bound. After binding, and a QUERYINFO that reloads the profile into the session, it
            // is still refused, now with 28.
            Ok("USER", "BINDTBPP", P("paypwd", a.PayPwd, "type", (int?)1, "name", "myshop02"));
            Ok("USER", "QUERYINFO", P());
            Refused(Run("USER", "JBACTIVEJYT", P()), 28);
        }

        [Fact]
        public void TheEngineRefusesAModuleAboveTheUsersLevel()
        {
            NewSession();
            var outcome = Run("USER", "FXLWVWLUP", P());
            // The level check runs before the module, so Executed stays null and only the
            // exception is filled.
            Assert.Null(outcome.Executed);
            Assert.Contains("required higher User Level", outcome.Exception.TraceDescription);
        }

        /// <summary>
        /// Declared with no attribute and an empty Execute, so any failure comes from StartExecute
        /// itself.
        /// </summary>
        class Unmarked : BusinessModule { protected override void Execute(object context) { } }

        [Fact]
        public void AModuleWithoutItsAttributeReportsTheFailure()
        {
            BusinessExceptionEventArgs reported = null;
            var module = new Unmarked();
            module.ExceptionEvent += (sender, e) => reported = e;
            // StartExecute is called directly with null for everything but the engine. The failure
            // surfaces through ExceptionEvent as a NullReferenceException and does not escape the
            // call.
            module.StartExecute(Engine, null, null, P(), null, "USER", "UNMARKED");
            Assert.IsType<System.NullReferenceException>(reported.TraceException);
        }

        public class Handler : IBusinessEventHandler
        {
            /// <summary>
            /// Raised with Interlocked.Increment, so concurrent handler calls do not lose counts.
            /// </summary>
            public int Executed, Exceptions;

            /// <summary>
            /// Each attribute names the block, module, event-args type and event kind that
            /// AutoAttachHandler hooks the method to.
            /// </summary>
            [BusinessEventHandler("USER", "UPDATEINFO", typeof(BusinessModuleExecutedEventArgs), "executed")]
            public void OnUpdated(object sender, BusinessModuleExecutedEventArgs e) { Interlocked.Increment(ref Executed); }

            [BusinessEventHandler("USER", "LOGON", typeof(BusinessExceptionEventArgs), "exception")]
            public void OnLogonFailed(object sender, BusinessExceptionEventArgs e) { Interlocked.Increment(ref Exceptions); }

            public void DeatchHandlers() { Engine.AutoDetachHandler(this); }
        }

        [Fact]
        public void AttachedHandlersHearTheModuleUntilDetached()
        {
            var a = NewSession();
            var handler = new Handler();
            Engine.AutoAttachHandler(handler);
            var change = P("paypwd", a.PayPwd, "mobile", a.Mobile, "email", a.Email, "idcard", a.IdCard);
            Ok("USER", "UPDATEINFO", change);
            Assert.NotNull(Run("USER", "LOGON", P("username", a.Name, "password", "bad")).Exception);
            // One successful UPDATEINFO and one failed LOGON each reach their handler exactly
            // once. After DeatchHandlers, a second UPDATEINFO leaves Executed at 1.
            Assert.Equal(1, handler.Executed);
            Assert.Equal(1, handler.Exceptions);
            handler.DeatchHandlers();
            Ok("USER", "UPDATEINFO", change);
            Assert.Equal(1, handler.Executed);
        }
    }
}

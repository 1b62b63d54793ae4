using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model.user;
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
            Refused(Run("USER", "REGIST", P("username", a.Name, "password", "another1", "paypwd", "paypass2", "truename", "李四",
                "idcard", "110100199001019999", "mobile", "13999999999", "email", "other@example.com")), 2);
        }

        [Fact]
        public void LogonSetsTheSessionAndLoadsTheLoggedOnBlocks()
        {
            var a = NewSession();
            Assert.False(string.IsNullOrEmpty(Engine.CurrentContext.UserId));
            Assert.Equal(32, Engine.CurrentContext.Token.Length);
            Assert.True((Engine.CurrentContext.UserLevel & UserLevel.TRIAL) != 0);
            foreach (var block in new[] { "FUNDS", "SHOP", "SOFT" }) Assert.True(Engine.IsExistBlock(block), block);
        }

        [Fact]
        public void LogonWithAWrongPasswordIsRefused()
        {
            var a = NewSession();
            Ok("USER", "LOGOUT", P());
            var outcome = Run("USER", "LOGON", P("username", a.Name, "password", "wrongpass"));
            Refused(outcome, 7);
            Assert.Null(Engine.CurrentContext.Token);
        }
    }
}

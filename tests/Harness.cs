using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using cn.fennonex.desktop.fenxiao.service.utils.config;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>What a module run reported: its executed event, or the exception event.</summary>
    public class Outcome
    {
        public BusinessModuleExecutedEventArgs Executed;
        public BusinessExceptionEventArgs Exception;
        /// <summary>A ThreadAbortException reported after the executed event.</summary>
        public BusinessExceptionEventArgs LateAbort;
        public BusinessModuleExecuteResult Result { get { return Executed.Result; } }
        public IDictionary<string, object> Results { get { return Executed.Results; } }
    }

    /// <summary>The UI's part: a config for the stand-in, and running modules through the engine.</summary>
    public class Harness : IConfigUtils
    {
        public static readonly MireVoServer.MireVoServer Server = new MireVoServer.MireVoServer();
        public static BusinessEngine Engine { get { return BusinessEngine.Default; } }
        static int counter;

        static Harness()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server.Start(port);
            Engine.InitConfigUtils(new Harness());
        }

        public string BASEURL { get { return Server.BaseUrl; } }
        public string MONEYFORMAT { get { return "{0:F2}"; } }
        public string VERSION { get { return "1.0.0"; } }
        public bool SAVEPASSWORD { get; set; }
        public string ACCOUNT { get; set; }
        public string PASSWORD { get; set; }
        public bool AUTOLOGON { get; set; }
        public string SERVICEURL(string key) { return key; }

        public static Dictionary<string, object> P(params object[] pairs)
        {
            var p = new Dictionary<string, object>();
            for (var i = 0; i < pairs.Length; i += 2) p[(string)pairs[i]] = pairs[i + 1];
            return p;
        }

        /// <summary>Runs block/module through the engine and waits for its executed or exception event.</summary>
        public static Outcome Run(string block, string module, IDictionary<string, object> parameters)
        {
            var outcome = new Outcome();
            var done = new ManualResetEvent(false);
            var executor = new object();
            EventHandler<BusinessModuleExecutedEventArgs> onExecuted = (s, e) => { if (e.CurrentExecutor == executor) { outcome.Executed = e; done.Set(); } };
            EventHandler<BusinessExceptionEventArgs> onException = (s, e) =>
            {
                if (e.CurrentExecutor != executor) return;
                if (outcome.Executed != null && e.TraceException is ThreadAbortException) outcome.LateAbort = e; else outcome.Exception = e;
                done.Set();
            };
            var target = Engine.IsExistModule(block, module) ? Engine[block][module] : null;
            if (target != null) { target.ExecutedEvent += onExecuted; target.ExceptionEvent += onException; }
            Engine.ExceptionEvent += onException;
            try
            {
                Engine.Execute(block, module, parameters, executor);
                Assert.True(done.WaitOne(20000), block + "/" + module + " reported nothing");
                // A single-instance module reports before its thread ends; wait for the end, as a user would.
                if (target != null) SpinWait.SpinUntil(() => (target.State & (ThreadState.Stopped | ThreadState.Aborted | ThreadState.Unstarted)) != 0, 5000);
            }
            finally
            {
                if (target != null) { target.ExecutedEvent -= onExecuted; target.ExceptionEvent -= onException; }
                Engine.ExceptionEvent -= onException;
            }
            return outcome;
        }

        public static Outcome Ok(string block, string module, IDictionary<string, object> parameters)
        {
            var outcome = Run(block, module, parameters);
            NoException(outcome.Exception ?? outcome.LateAbort);
            Assert.Equal(BusinessModuleExecuteResult.SUCCESS, outcome.Result);
            return outcome;
        }

        /// <summary>Asserts an ERROR_STATUS reply with the given status code.</summary>
        public static void Refused(Outcome outcome, int status)
        {
            NoException(outcome.Exception ?? outcome.LateAbort);
            Assert.Equal(BusinessModuleExecuteResult.ERROR_STATUS, outcome.Result);
            Assert.Equal(status, outcome.Results["status"]);
        }

        /// <summary>
        /// Asserts the block's token status and that the session is logged out afterwards. LOGOUT's cleanup
        /// may abort the reporting thread after its report, so a ThreadAbortException after the executed event is accepted.
        /// </summary>
        public static void LoggedOut(Outcome outcome, int status)
        {
            NoException(outcome.Exception);
            Assert.Equal(BusinessModuleExecuteResult.ERROR_STATUS, outcome.Result);
            Assert.Equal(status, outcome.Results["status"]);
            Assert.True(SpinWait.SpinUntil(() => Engine.CurrentContext.Token == null, 5000));
            // LOGOUT refreshes the engine after clearing the token; let it finish before the next run.
            var logout = Engine["USER"]["LOGOUT"];
            Assert.True(SpinWait.SpinUntil(() => (logout.State & (ThreadState.Stopped | ThreadState.Unstarted)) != 0, 5000));
        }

        static void NoException(BusinessExceptionEventArgs e)
        {
            Assert.True(e == null, e == null ? "" : e.TraceDescription + ": " + e.TraceException.Message);
        }

        public class Account
        {
            public string Name, Password = "secret1", PayPwd = "paypass1", Mobile, Email, IdCard, Id;
        }

        /// <summary>Registers a new user with a unique name, mobile, e-mail and id card.</summary>
        public static Account Register()
        {
            var n = Interlocked.Increment(ref counter);
            var a = new Account { Name = "user" + n, Mobile = (13000000000L + n).ToString(), Email = "user" + n + "@example.com", IdCard = (330100199001010000L + n).ToString() };
            Ok("USER", "REGIST", P("username", a.Name, "password", a.Password, "paypwd", a.PayPwd, "truename", "张三",
                "idcard", a.IdCard, "mobile", a.Mobile, "email", a.Email, "company", "Acme Trading"));
            return a;
        }

        /// <summary>Logs the engine's session on as the account.</summary>
        public static Account LogOn(Account a)
        {
            Ok("USER", "LOGON", P("username", a.Name, "password", a.Password));
            a.Id = Engine.CurrentContext.UserId;
            return a;
        }

        /// <summary>The account logs on elsewhere, so the session's token goes stale.</summary>
        public static void LogOnElsewhere(Account a)
        {
            new UserLogonRequest { UserName = a.Name, PassWord = a.Password, Version = "1.0.0" }.Execute(new Harness());
        }

        /// <summary>A new user, logged on.</summary>
        public static Account NewSession()
        {
            if (Engine.CurrentContext.Token != null) Ok("USER", "LOGOUT", P());
            return LogOn(Register());
        }
    }
}

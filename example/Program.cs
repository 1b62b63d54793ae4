/*
 * Drives the business engine from the command line. Program serves as the engine's IConfigUtils,
 * with the base URL taken from the first argument. Main calls the USER block's REGIST, LOGON,
 * QUERYINFO and LOGOUT modules in that order through Run, which blocks until each module reports.
 * The first failure skips the remaining steps, prints its message and exits with 1; a full pass
 * returns 0.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.utils.config;

namespace Example
{
    /// <summary>The UI's part: registers a user against the backend given on the command line, logs on, shows the profile, logs out.</summary>
    class Program : IConfigUtils
    {
        readonly string baseUrl;
        Program(string baseUrl) { this.baseUrl = baseUrl; }

        public string BASEURL { get { return baseUrl; } }
        public string MONEYFORMAT { get { return "{0:F2}"; } }
        public string VERSION { get { return "1.0.0"; } }
        public bool SAVEPASSWORD { get; set; }
        public string ACCOUNT { get; set; }
        public string PASSWORD { get; set; }
        public bool AUTOLOGON { get; set; }
        public string SERVICEURL(string key) { return key; }

        static BusinessEngine Engine { get { return BusinessEngine.Default; } }

        /// <summary>Runs a module and waits for what it reports.</summary>
        static IDictionary<string, object> Run(string block, string module, Dictionary<string, object> parameters)
        {
            IDictionary<string, object> results = null;
            string error = null;
            var done = new ManualResetEvent(false);
            var target = Engine[block][module];
            EventHandler<BusinessModuleExecutedEventArgs> onExecuted = (s, e) =>
            {
                // A non-SUCCESS result becomes the error text. That text is the results'
                // statusinfo entry when present, otherwise the result's name. The results are kept
                // either way.
                if (e.Result != BusinessModuleExecuteResult.SUCCESS) error = e.Results.ContainsKey("statusinfo") ? e.Results["statusinfo"].ToString() : e.Result.ToString();
                results = e.Results;
                done.Set();
            };
            EventHandler<BusinessExceptionEventArgs> onException = (s, e) => { error = e.TraceDescription; done.Set(); };
            target.ExecutedEvent += onExecuted;
            target.ExceptionEvent += onException;
            // The engine's exception event is subscribed too, so an exception reported by the
            // engine rather than the module also releases the wait.
            Engine.ExceptionEvent += onException;
            Engine.Execute(block, module, parameters);
            done.WaitOne(30000);
            // After the event, this waits up to 5 seconds for the module's thread state to show it
            // stopped, aborted or unstarted, and only then are the handlers removed.
            SpinWait.SpinUntil(() => (target.State & (ThreadState.Stopped | ThreadState.Aborted | ThreadState.Unstarted)) != 0, 5000);
            target.ExecutedEvent -= onExecuted;
            target.ExceptionEvent -= onException;
            // The engine is the same object on every call, so its handler must be detached;
            // otherwise a later Run's engine exception would also fire this call's closure.
            Engine.ExceptionEvent -= onException;
            if (error != null) throw new Exception(block + "/" + module + ": " + error);
            return results;
        }

        static int Main(string[] args)
        {
            Engine.InitConfigUtils(new Program(args.Length > 0 ? args[0] : "http://127.0.0.1:8086"));
            // Six digits of the time of day: 14:05:09 gives 140509, so the name is demo140509, the
            // idcard 330100199001140509 (18 characters) and the mobile 13800140509 (11 digits).
            var n = DateTime.Now.ToString("HHmmss");
            var name = "demo" + n;
            try
            {
                Run("USER", "REGIST", new Dictionary<string, object> {
                    { "username", name }, { "password", "secret1" }, { "paypwd", "paypass1" }, { "truename", "张三" },
                    { "idcard", "330100199001" + n }, { "mobile", "13800" + n }, { "email", name + "@example.com" } });
                Run("USER", "LOGON", new Dictionary<string, object> { { "username", name }, { "password", "secret1" } });
                // No parameters are passed, so which user is queried rests on the state LOGON left
                // in the engine.
                var info = Run("USER", "QUERYINFO", new Dictionary<string, object>());
                Console.WriteLine("user {0} ({1}), id {2}, mobile {3}, balance {4}", info["username"], info["truename"], info["userid"], info["mobile"], info["money"]);
                Console.WriteLine("type: {0}, level: {1}", Engine.CurrentContext.UserTypeString, Engine.CurrentContext.UserLevel);
                Run("USER", "LOGOUT", new Dictionary<string, object>());
                Console.WriteLine("logged out, level: {0}", Engine.CurrentContext.UserLevel);
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}

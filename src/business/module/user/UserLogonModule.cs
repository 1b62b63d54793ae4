/*
 * Logs a user on by sending a UserLogonRequest built from the parameters and the configured
 * VERSION. On success, the returned token, user id and level are stored in the session context
 * before the engine is refreshed. The result sent to OnExecuted then carries the response's Fields
 * plus a passwordmd5 value, which is either echoed from the parameters or derived from the plain
 * password. On failure it carries statusinfo and status, and if a token reset is flagged, USER
 * LOGOUT runs first with the current parameters and executor.
 */
using System;
using System.Collections.Generic;
using System.Web.Security;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    [BusinessModule(Name = "LOGON", UserLevel = UserLevel.NORMAL, Description = "用户登录",
        BlockType = typeof(UserBlock))]
    public class UserLogonModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext moduleContext;
                if (context != null && (context is BusinessModuleExecuteContext))
                {
                    moduleContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    throw new InvalidOperationException("Invalid Context");
                }
                try
                {
                    OnExecute(moduleContext);
                    Dictionary<string, object> extargs = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
                    UserLogonRequest request = new UserLogonRequest();
                    request.AutoApply(moduleContext.CurrentParameters);
                    // Version comes from the config rather than the parameters, and it is set
                    // after AutoApply so the config value wins.
                    request.Version = moduleContext.CurrentConfig.VERSION;
                    var response = request.Execute(moduleContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        // Here the logout runs before OnExecuted, which is the reverse of
                        // QueryCodeModule's order, and it reuses this call's parameters and
                        // executor.
                        if (response.StatusInformation.TokenReset)
                        {
                            moduleContext.CurrentEngine.Execute("USER", "LOGOUT", moduleContext.CurrentParameters,
                                moduleContext.CurrentExecutor);
                        }

                        extargs.Add("statusinfo", response.StatusInformation.Description);
                        extargs.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        // All three session values are written before RefreshEngine, so the engine
                        // is refreshed only once the context holds the new identity.
                        moduleContext.CurrentContext.Token = response.Token;
                        moduleContext.CurrentContext.UserId = response.UserId;
                        moduleContext.CurrentContext.UserLevelInt = response.UserLevel;
                        extargs = response.Fields;
                        moduleContext.CurrentEngine.RefreshEngine();
                        // Add on response.Fields throws if the response already holds a
                        // passwordmd5 key. That exception goes to OnException, and OnExecuted is
                        // skipped.
                        if (moduleContext.CurrentParameters.ContainsKey("passwordmd5"))
                        {
                            extargs.Add("passwordmd5", moduleContext.CurrentParameters["passwordmd5"]);
                        }
                        else
                        {
                            // This takes the MD5 of the plain password as 32 hex digits,
                            // upper-cases it, and keeps the 16 digits at offsets 8 through 23. For
                            // a digest written c0..c31, the stored value is c8..c23.
                            extargs.Add("passwordmd5",
                                FormsAuthentication
                                    .HashPasswordForStoringInConfigFile(
                                        moduleContext.CurrentParameters["password"] as string, "MD5")
                                    .ToUpper().Substring(8, 16));
                        }
                    }

                    OnExecuted(moduleContext, result, extargs);
                }
                catch (Exception e)
                {
                    OnException(e,
                        string.Format("Block {0} Module {1} occurred exception {2}", ModuleInfo.BlockType,
                            ModuleInfo.Name, e.Message), moduleContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}

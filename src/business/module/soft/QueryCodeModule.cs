/*
 * Runs the QUERYCODE operation for a logged-on user by building a QueryCodeRequest from the call's
 * parameters plus the session's user id and token, then sending it with the current config. The
 * outcome goes to OnExecuted. On an error status the result becomes ERROR_STATUS, and only
 * statusinfo and status are passed on. Otherwise the response's Fields are passed on. When the
 * response flags a token reset, USER LOGOUT is run after OnExecuted.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.business.module.soft
{
    [BusinessModule(Name = "QUERYCODE", UserLevel = UserLevel.LOGON, Description = "查询激活码使用情况",
        BlockType = typeof(SoftBlock))]
    public class QueryCodeModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext moduleContext;
                // The context must be a BusinessModuleExecuteContext. A null or other object
                // throws here, and the empty outer catch absorbs it, so neither OnException nor
                // OnExecuted is reached.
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
                    QueryCodeRequest request = new QueryCodeRequest();
                    request.AutoApply(moduleContext.CurrentParameters);
                    // UserId and Token are set after AutoApply, so the session's values replace
                    // any userid or token that came in the parameters.
                    request.UserId = moduleContext.CurrentContext.UserId;
                    request.Token = moduleContext.CurrentContext.Token;
                    var response = request.Execute(moduleContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        extargs.Add("statusinfo", response.StatusInformation.Description);
                        extargs.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        // This replaces the empty dictionary, so on success the caller receives
                        // exactly the response's fields and no status keys.
                        extargs = response.Fields;
                    }

                    OnExecuted(moduleContext, result, extargs);
                    // This is checked whether the call failed or not. Because it comes after
                    // OnExecuted, the result is reported before the logout runs with empty
                    // parameters and no executor.
                    if (response.StatusInformation.TokenReset)
                        moduleContext.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
                }
                catch (Exception e)
                {
                    OnException(e, string.Format("Block {0} Module {1} occurred exception {2}", ModuleInfo.BlockType,
                        ModuleInfo.Name, e.Message), moduleContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}

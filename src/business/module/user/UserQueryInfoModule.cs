/*
 * Fetches the logged-on user's profile and makes it the session's user. Execute checks the
 * context, calls OnExecute, sends a QueryInfoRequest with the session credentials, and on success
 * stores the response in the context, updates the level and refreshes the engines before
 * OnExecuted sees the fields. A token reset reported by the server triggers USER LOGOUT
 * afterwards.
 */
using System;
using System.Collections.Generic;

using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.business.module;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    [BusinessModule(Name = "QUERYINFO"
    , UserLevel = UserLevel.LOGON
    , Description = "获取用户信息"
    , BlockType = typeof(UserBlock)
    , AllowMultipleInstance = true)]
    public class UserQueryInfoModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext runContext;
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    runContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    throw new InvalidOperationException("Invalid Context");
                }

                try
                {
                    this.OnExecute(runContext);

                    Dictionary<string, object> fields = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                    QueryInfoRequest request = new QueryInfoRequest();
                    request.AutoApply(runContext.CurrentParameters);
                    request.UserId = runContext.CurrentContext.UserId;
                    request.Token = runContext.CurrentContext.Token;
                    QueryInfoResponse response = request.Execute(runContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        fields.Add("statusinfo", response.StatusInformation.Description);
                        fields.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        // The response object itself becomes the context's user below, which works
                        // because QueryInfoResponse implements IUser.
                        fields = response.Fields;

                        //记住用户信息。 
                        runContext.CurrentContext.User = response;

                        // BusinessEngine.Default is refreshed only when the level changes: e.g. a
                        // stored level 1 and a returned level 2 set UserLevelInt to 2 and refresh
                        // Default, while equal levels skip both steps. The current engine is
                        // refreshed in either case.
                        if (runContext.CurrentContext.UserLevelInt != response.UserLevel)
                        {
                            runContext.CurrentContext.UserLevelInt = response.UserLevel;

                            //刷新业务流程引擎中的模块列表
                            BusinessEngine.Default.RefreshEngine();
                        }

                        //刷新引擎。 
                        runContext.CurrentEngine.RefreshEngine();
                    }

                    // Runs after the context update, so handlers already see the new user and
                    // level.
                    this.OnExecuted(runContext, result, fields);

                    if (response.StatusInformation.TokenReset)
                    {
                        // Logout runs after the result is reported, even on success, whenever the
                        // server flags the token as reset.
                        runContext.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the request, the refreshes or the callbacks are reported
                    // here with block, module and message.
                    this.OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), runContext);
                }

            }
            catch (Exception)
            {

            }
        }
    }
}

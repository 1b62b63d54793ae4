/*
 * Runs the FUNDLIST query in FundsBlock for a logged-on user. Execute checks the context, builds a
 * FundListRequest from the module parameters and the session credentials, and sends it with the
 * current configuration. It reports through the base hooks in order: OnExecute first, then
 * OnExecuted with the result, or OnException on failure. A token reset from the server is followed
 * by a USER/LOGOUT call on the engine.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.funds;
using cn.fennonex.desktop.fenxiao.service.protocol.response.funds;

namespace cn.fennonex.desktop.fenxiao.service.business.module.funds
{
    [BusinessModuleAttribute(Name = "FUNDLIST", UserLevel = UserLevel.LOGON, Description = "资金明细对账查询", BlockType = typeof(FundsBlock))]
    public class FundListModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext typedContext;
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    typedContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    // This throw is inside the outer try, so a null or wrongly typed context is
                    // swallowed by the empty outer catch and no hook runs.
                    throw new InvalidOperationException("Invalid Context");
                }

                try
                {
                    OnExecute(typedContext);

                    Dictionary<string, object> resultFiels = new Dictionary<string, object>();
                    BusinessModuleExecuteResult resultStatus = BusinessModuleExecuteResult.SUCCESS;
                    FundListRequest request = new FundListRequest();
                    request.AutoApply(typedContext.CurrentParameters);
                    // These are set after AutoApply so the session's user id and token replace any
                    // userid or token carried in the parameters.
                    request.UserId = typedContext.CurrentContext.UserId;
                    request.Token = typedContext.CurrentContext.Token;
                    FundListResponse response = request.Execute(typedContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        resultStatus = BusinessModuleExecuteResult.ERROR_STATUS;
                        resultFiels.Add("statusinfo", response.StatusInformation.Description);
                        resultFiels.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        resultFiels = response.Fields;
                    }
                    OnExecuted(typedContext, resultStatus, resultFiels);
                    // This check runs after OnExecuted, so the result is reported before the
                    // logout starts.
                    if (response.StatusInformation.TokenReset)
                        typedContext.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
                }
                catch (Exception ex)
                {
                    // Any failure from the request or the hooks ends up here. Anything OnException
                    // itself throws falls to the empty outer catch.
                    OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), typedContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}

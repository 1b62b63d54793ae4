/*
 * Lists the current user's orders through the TRADESEARCH module of TradeBlock, which requires a
 * logged-on user and allows several instances. The parameters are applied to a TradesearchRequest,
 * and the session's user id and token are set over them. The request is executed and its outcome
 * reported through OnExecuted, or OnException if anything throws. After reporting, a token reset
 * in the response makes the engine run USER/LOGOUT with empty parameters.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    [BusinessModuleAttribute(Name = "TRADESEARCH", UserLevel = UserLevel.LOGON, Description = "查询当前用户的所有订单", BlockType = typeof(TradeBlock), AllowMultipleInstance = true)]
    public class TradesearchModule : BusinessModule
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
                    // This is absorbed by the empty outer catch, so callers see nothing when the
                    // context is wrong.
                    throw new InvalidOperationException("Invalid Context");
                }

                try
                {
                    OnExecute(typedContext);

                    Dictionary<string, object> resultFiels = new Dictionary<string, object>();
                    BusinessModuleExecuteResult resultStatus = BusinessModuleExecuteResult.SUCCESS;
                    TradesearchRequest request = new TradesearchRequest();
                    request.AutoApply(typedContext.CurrentParameters);
                    request.UserId = typedContext.CurrentContext.UserId;
                    // The session token wins over any token supplied in the parameters, because it
                    // is written last.
                    request.Token = typedContext.CurrentContext.Token;
                    TradesearchResponse response = request.Execute(typedContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        // When the response is an error, none of its data fields are forwarded,
                        // only its status code and description.
                        resultStatus = BusinessModuleExecuteResult.ERROR_STATUS;
                        resultFiels.Add("statusinfo", response.StatusInformation.Description);
                        resultFiels.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        resultFiels = response.Fields;
                    }
                    OnExecuted(typedContext, resultStatus, resultFiels);
                    // The result is already delivered at this point, and the logout runs as a
                    // separate engine call.
                    if (response.StatusInformation.TokenReset)
                        typedContext.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
                }
                catch (Exception ex)
                {
                    // Exceptions thrown by OnExecuted itself also land here.
                    OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), typedContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}

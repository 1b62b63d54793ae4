/*
 * Runs the TRADEREFUND operation of the trade block for a logged-on user. It sends a
 * TraderefundRequest made from the caller's parameters, with the session's user id and token
 * written over them, and hands the outcome to OnExecuted. An error status produces ERROR_STATUS
 * with an empty field dictionary; success forwards the response's Fields. When the status reports
 * a token reset, USER/LOGOUT runs through the engine after reporting. Exceptions after the context
 * check go to OnException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.request.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.request.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol;
using cn.fennonex.desktop.fenxiao.service.business.block;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    [BusinessModule(
        Name = "TRADEREFUND",
        UserLevel = UserLevel.LOGON,
        Description = "单笔订单申请退款",
        BlockType = typeof(TradeBlock)
)]
    public class TraderefundModule : BusinessModule
    {
        /// <summary>
        /// A null or non-BusinessModuleExecuteContext argument throws, and the empty outer catch
        /// swallows that exception, so such a call ends silently.
        /// </summary>
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext realContext;
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    realContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    throw new InvalidOperationException("Invalid Context");
                }
                try
                {
                    base.OnExecute(realContext);
                    Dictionary<String, Object> resultFields = new Dictionary<string, object>();
                    BusinessModuleExecuteResult executeResult = BusinessModuleExecuteResult.SUCCESS;

                    TraderefundRequest request = new TraderefundRequest();
                    // Applying the caller's parameters first lets the session's user id and token
                    // set on the next lines take precedence.
                    request.AutoApply(realContext.CurrentParameters);
                    request.UserId = realContext.CurrentContext.UserId;
                    request.Token = realContext.CurrentContext.Token;
                    TraderefundResponse response = request.Execute(realContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        // No status text or code is added on an error, so the receiver gets only
                        // the ERROR_STATUS kind.
                        executeResult = BusinessModuleExecuteResult.ERROR_STATUS;
                    }
                    else
                    {
                        resultFields = response.Fields;
                    }
                    base.OnExecuted(realContext, executeResult, resultFields);
                    // Runs after OnExecuted, so the refund result is reported before the logout.
                    if (response.StatusInformation.TokenReset)
                        realContext.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
                }
                catch (Exception ex)
                {
                    // The inner catch reports through OnException; if that call throws, the outer
                    // catch absorbs it.
                    base.OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), realContext);
                }
            }
            catch (Exception) { }
        }
    }
}

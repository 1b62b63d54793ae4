/*
 * Runs the TRADEAGREE operation of the trade block for a logged-on user. It sends a
 * TradeagreeRequest built from the caller's parameters and the session identity, then reports
 * through OnExecuted. Here an error status adds nothing to the result: OnExecuted gets
 * ERROR_STATUS with an empty field dictionary, so the receiver sees no status text or code. A
 * token reset triggers USER/LOGOUT after the result is reported. An invalid context throws into
 * the empty outer catch; failures after that reach OnException.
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
        Name = "TRADEAGREE",
        UserLevel = UserLevel.LOGON,
        Description = "单笔订单同意退款",
        BlockType = typeof(TradeBlock)
)]
    public class TradeagreeModule : BusinessModule
    {
        /// <summary>
        /// Only a BusinessModuleExecuteContext gets past the check below. Any other input throws,
        /// and the outer catch takes the exception without reporting it.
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

                    TradeagreeRequest request = new TradeagreeRequest();
                    // The session's UserId and Token are set after AutoApply, so they replace any
                    // same-named values the caller passed.
                    request.AutoApply(realContext.CurrentParameters);
                    request.UserId = realContext.CurrentContext.UserId;
                    request.Token = realContext.CurrentContext.Token;
                    TradeagreeResponse response = request.Execute(realContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        // Only the result kind changes on an error status. resultFields stays the
                        // empty dictionary created above.
                        executeResult = BusinessModuleExecuteResult.ERROR_STATUS;
                    }
                    else
                    {
                        // On success the response's Fields dictionary is passed to OnExecuted as
                        // is.
                        resultFields = response.Fields;
                    }
                    base.OnExecuted(realContext, executeResult, resultFields);
                    // Checked after OnExecuted, so the outcome is delivered before the engine runs
                    // USER/LOGOUT with empty parameters.
                    if (response.StatusInformation.TokenReset)
                        realContext.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
                }
                catch (Exception ex)
                {
                    // Any exception from OnExecute, the request or OnExecuted lands here, and the
                    // message is built from the block type, module name and exception text.
                    base.OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), realContext);
                }
            }
            catch (Exception) { }
        }
    }
}

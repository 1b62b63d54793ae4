/*
 * Creates one order for a logged-on user and reports the outcome through the module callbacks.
 * Execute checks the context, calls OnExecute, sends a TradeAddRequest filled from the call
 * parameters and the session credentials, and passes either the error description and status code
 * or the response's fields to OnExecuted. If the response says the token was reset, the USER
 * LOGOUT module is run through the current engine after the result is reported.
 */
using System;
using System.Collections.Generic;

using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.request.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.business.module;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    [BusinessModule(Name = "TRADEADD"
    , UserLevel = UserLevel.LOGON
    , Description = "新增一笔订单"
    , BlockType = typeof(TradeBlock)
    , AllowMultipleInstance = true)]
    public class TradeAddModule : BusinessModule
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
                    // Caught by the outer handler and dropped, so no callback reports a wrong
                    // context type.
                    throw new InvalidOperationException("Invalid Context");
                }

                try
                {
                    this.OnExecute(runContext);


                    Dictionary<string, object> fields = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                    //构造进来的请求参数。 
                    TradeAddRequest request = new TradeAddRequest();
                    request.AutoApply(runContext.CurrentParameters);
                    request.UserId = runContext.CurrentContext.UserId;
                    // Assigned after AutoApply so the logged-on session's credentials take
                    // precedence over any same-named parameters.
                    request.Token = runContext.CurrentContext.Token;

                    TradeAddResponse response = request.Execute(runContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        fields.Add("statusinfo", response.StatusInformation.Description);
                        // On error only these two keys reach OnExecuted; the response's own fields
                        // are not included.
                        fields.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        fields = response.Fields;
                    }

                    this.OnExecuted(runContext, result, fields);
                    if (response.StatusInformation.TokenReset)
                        runContext.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
                }
                catch (Exception ex)
                {
                    // Exceptions from the request or the callbacks land here and are reported with
                    // the block type, module name and message.
                    this.OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), runContext);
                }

            }
            catch (Exception)
            {

            }
        }
    }
}

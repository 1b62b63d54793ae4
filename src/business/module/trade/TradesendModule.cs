/*
 * Runs the "TRADESEND" module, which ships a single order, for users at the SUPPLY level. Unlike
 * the shop module, its attribute does not enable multiple instances. It validates the execution
 * context and fills a TradesendRequest from the current parameters and the session's user id and
 * token. It executes the request against the current config and passes the result to OnExecuted.
 * If the response asks for a token reset, it then triggers USER/LOGOUT. Failures during the work
 * are routed to OnException, while anything thrown outside that block, such as the invalid-context
 * exception, is silently dropped.
 */
using System;
using System.Collections.Generic;

using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.protocol.request.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade {
    [BusinessModule(Name = "TRADESEND", UserLevel = UserLevel.SUPPLY, Description = "单笔订单发货", BlockType = typeof(TradeBlock))]
    public class TradesendModule : BusinessModule {
        protected override void Execute(object context) {
            try {
                BusinessModuleExecuteContext executeContext = null;
                if (context != null && context is BusinessModuleExecuteContext) {
                    executeContext = (BusinessModuleExecuteContext)(context);
                } else {
                    throw new InvalidOperationException("Invalid Context");
                }
                try {
                    this.OnExecute(executeContext);

                    IDictionary<string, object> resultFields = new Dictionary<string, object>();
                    BusinessModuleExecuteResult moduleResult = BusinessModuleExecuteResult.SUCCESS;

                    TradesendRequest request = new TradesendRequest();
                    request.AutoApply(executeContext.CurrentParameters);
                    request.UserId = executeContext.CurrentContext.UserId;
                    // Session values are set after AutoApply, so they override any user id or
                    // token that came in with the parameters.
                    request.Token = executeContext.CurrentContext.Token;

                    TradesendResponse response = request.Execute(executeContext.CurrentConfig);
                    if (response.StatusInformation.IsError) {
                        // On an error status, OnExecuted receives only ERROR_STATUS and an empty
                        // dictionary; no status description or code is passed along.
                        moduleResult = BusinessModuleExecuteResult.ERROR_STATUS;
                    } else {
                        // On success the response's field dictionary is passed through unchanged,
                        // with nothing added.
                        resultFields = response.Fields;
                    }
                    this.OnExecuted(executeContext, moduleResult, resultFields);
                    // The logout happens after the result is reported, so the outcome still
                    // reaches OnExecuted before the session is reset.
                    if (response.StatusInformation.TokenReset)
                        executeContext.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
                }
                catch (Exception ex) {
                    this.OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
                }
            }
            catch (Exception) {
            }
        }
    }
}

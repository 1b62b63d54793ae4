/*
 * Runs the "AU" business module, which submits a single shop item for authorisation. It checks
 * that the context is a BusinessModuleExecuteContext and builds an ItemAuRequest from the current
 * parameters plus the session's user id and token. It runs the request against the current config
 * and reports the outcome through OnExecuted. An error status yields the status description and
 * code. A success yields the response fields with the requested wid added. When the response flags
 * a token reset, the USER/LOGOUT module runs after the result is reported. Exceptions inside the
 * work go to OnException, and the outer catch discards anything that escapes, including the
 * invalid-context exception.
 */
using System;
using System.Collections.Generic;

using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.protocol.request.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop {
    [BusinessModule(Name = "AU", UserLevel = UserLevel.LOGON, Description = "提交单个商品进行授权", BlockType = typeof(ShopBlock), AllowMultipleInstance = true)]
    public class ItemAuModule : BusinessModule {
        protected override void Execute(object context) {
            try {
                BusinessModuleExecuteContext executeContext = null;
                if (context != null && context is BusinessModuleExecuteContext) {
                    executeContext = (BusinessModuleExecuteContext)(context);
                } else {
                    // This exception is caught only by the outer handler, which discards it, so
                    // neither OnException nor OnExecuted is called for a bad context.
                    throw new InvalidOperationException("Invalid Context");
                }
                try {
                    this.OnExecute(executeContext);

                    IDictionary<string, object> resultFields = new Dictionary<string, object>();
                    BusinessModuleExecuteResult moduleResult = BusinessModuleExecuteResult.SUCCESS;

                    ItemAuRequest request = new ItemAuRequest();
                    request.AutoApply(executeContext.CurrentParameters);
                    // Assigned after AutoApply, so the session's user id and token take precedence
                    // over anything applied from the parameters.
                    request.UserId = executeContext.CurrentContext.UserId;
                    request.Token = executeContext.CurrentContext.Token;

                    ItemauResponse response = request.Execute(executeContext.CurrentConfig);
                    if (response.StatusInformation.IsError) {
                        moduleResult = BusinessModuleExecuteResult.ERROR_STATUS;
                        // Status fields go into a fresh dictionary, so these two Add calls cannot
                        // collide with existing keys.
                        resultFields.Add("statusinfo", response.StatusInformation.Description);
                        resultFields.Add("status", response.StatusInformation.StatusCode);
                    } else {
                        // resultFields now refers to the dictionary returned by response.Fields,
                        // so the wid added below is written into that object. Add throws if it
                        // already holds "wid", and the exception is then handled by OnException,
                        // not OnExecuted.
                        resultFields = response.Fields;
                        resultFields.Add("wid", executeContext.CurrentParameters["wid"]);
                    }
                    this.OnExecuted(executeContext, moduleResult, resultFields);
                    // The logout runs only after OnExecuted, so callers receive this module's
                    // result before the session is dropped.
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

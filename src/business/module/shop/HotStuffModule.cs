/*
 * Runs the HOTSTUFF operation of the shop block for a logged-on user. It builds a HotStuffRequest
 * from the caller's parameters, then writes the session's user id and token into it, sends it with
 * the current config and reports the outcome through OnExecuted. An error status gives an
 * ERROR_STATUS result that holds only the status text and code; otherwise the response's own
 * fields are passed on. If the response reports a token reset, the engine runs USER/LOGOUT after
 * the result is reported. Failures inside the work go to OnException; anything thrown before that,
 * or by that handler, ends in the empty outer catch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.model.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.request.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol;
using cn.fennonex.desktop.fenxiao.service.business.block;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    [BusinessModule(
        Name = "HOTSTUFF",
        UserLevel = UserLevel.LOGON,
        Description = "查询推荐商品",
        BlockType = typeof(ShopBlock),
        AllowMultipleInstance = true
)]
    public class HotStuffModule : BusinessModule
    {
        /// <summary>
        /// The context arrives as object and must be a BusinessModuleExecuteContext. A null or a
        /// different type throws, and that exception ends in the empty outer catch, so neither
        /// OnExecuted nor OnException is called for it.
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
                    // OnExecute is called before any request is built, so it always comes before
                    // the OnExecuted or OnException call for this run.
                    base.OnExecute(realContext);
                    Dictionary<String, Object> resultFields = new Dictionary<string, object>();
                    BusinessModuleExecuteResult executeResult = BusinessModuleExecuteResult.SUCCESS;

                    HotStuffRequest request = new HotStuffRequest();
                    request.AutoApply(realContext.CurrentParameters);
                    request.UserId = realContext.CurrentContext.UserId;
                    request.Token = realContext.CurrentContext.Token;
                    HotStuffResponse response = request.Execute(realContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        executeResult = BusinessModuleExecuteResult.ERROR_STATUS;
                        resultFields.Add("statusinfo", response.StatusInformation.Description);
                        resultFields.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        // On success the response's Fields dictionary replaces the empty one, so
                        // OnExecuted receives exactly what the response put there.
                        resultFields = response.Fields;
                    }
                    base.OnExecuted(realContext, executeResult, resultFields);
                    // This is checked only after OnExecuted, so the caller gets this result before
                    // the logout runs through the engine with empty parameters.
                    if (response.StatusInformation.TokenReset)
                        realContext.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
                }
                catch (Exception ex)
                {
                    // The message holds the block type, the module name (here HOTSTUFF) and the
                    // exception text.
                    base.OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), realContext);
                }
            }
            catch (Exception) { }
        }
    }
}

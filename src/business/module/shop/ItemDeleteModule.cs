/*
 * Runs the DELETE operation of the shop block for a logged-on user by sending an
 * ItemDeleteRequest, filled from the caller's parameters and then from the session's user id and
 * token. The sequence is OnExecute, the request, a status check, OnExecuted, and USER/LOGOUT
 * through the engine when the token was reset. The success result also gets the caller's "wid"
 * value, so the receiver learns which item the answer belongs to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.request.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol;
using cn.fennonex.desktop.fenxiao.service.business.block;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    [BusinessModule(
        Name = "DELETE",
        UserLevel = UserLevel.LOGON,
        Description = "删除单个商品",
        BlockType = typeof(ShopBlock),
        AllowMultipleInstance=true
)]
    public class ItemDeleteModule : BusinessModule
    {
        /// <summary>
        /// A missing or wrongly typed context throws here, and the empty outer catch absorbs the
        /// exception, so nothing is reported for that call.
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

                    ItemDeleteRequest request = new ItemDeleteRequest();
                    request.AutoApply(realContext.CurrentParameters);
                    request.UserId = realContext.CurrentContext.UserId;
                    request.Token = realContext.CurrentContext.Token;
                    ItemDeleteResponse response = request.Execute(realContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        executeResult = BusinessModuleExecuteResult.ERROR_STATUS;
                        // On an error status, resultFields is still the fresh dictionary, so it
                        // carries just "statusinfo" (the description) and "status" (the code).
                        resultFields.Add("statusinfo", response.StatusInformation.Description);
                        resultFields.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        resultFields = response.Fields;
                        // This writes into the response's own Fields object, because the
                        // assignment above shares that reference. If Fields already holds "wid",
                        // Dictionary.Add throws ArgumentException, and the inner catch sends that
                        // to OnException instead of OnExecuted.
                        resultFields.Add("wid", realContext.CurrentParameters["wid"]);
                    }
                    base.OnExecuted(realContext, executeResult, resultFields);
                    // The logout follows OnExecuted, so the delete result is reported first.
                    if (response.StatusInformation.TokenReset)
                        realContext.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
                }
                catch (Exception ex)
                {
                    base.OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), realContext);
                }
            }
            catch (Exception) { }
        }
    }
}

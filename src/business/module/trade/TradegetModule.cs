/*
 * Gets the details of one order from the app server for a logged-on user. It applies the caller's
 * parameters to a TradegetRequest and runs it with the context's user id and token. On success the
 * response fields go to OnExecuted. On error the result is ERROR_STATUS with an empty results
 * dictionary, so no status text or code is passed on. A token reset in the response triggers
 * USER/LOGOUT after OnExecuted.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;
using System.Collections.Generic;
namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    /// <summary>
    /// 单笔订单详情模块
    /// </summary>
    [BusinessModule(Name = "TRADEGET", UserLevel = UserLevel.LOGON, Description = "查看单笔订单详情", BlockType = typeof(TradeBlock))]
    public class TradegetModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext cntx = null;
                // A null or foreign context throws, and the outer catch ends the call with no
                // callback.
                if (context != null && context is BusinessModuleExecuteContext)
                    cntx = context as BusinessModuleExecuteContext;
                else
                    throw new InvalidOperationException("Invalid Context");

                try
                {
                    OnExecute(cntx);
                    var results = new Dictionary<string, object>();
                    var result = BusinessModuleExecuteResult.SUCCESS;
                    var req = new TradegetRequest();
                    // AutoApply copies the caller's parameters onto the request; UserId and Token
                    // then come from the current context, as in the other logged-on modules.
                    req.AutoApply(cntx.CurrentParameters);
                    req.UserId = cntx.CurrentContext.UserId;
                    req.Token = cntx.CurrentContext.Token;
                    var resp = req.Execute(cntx.CurrentConfig);
                    if (resp.StatusInformation.IsError)
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                    else
                        results = resp.Fields;
                    OnExecuted(cntx, result, results);
                    // This is checked whether or not the call failed, so any response carrying a
                    // token reset logs the user out.
                    if (resp.StatusInformation.TokenReset)
                        cntx.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
                }
                catch (Exception mex)
                {
                    OnException(mex, string.Format("Block {0} Module {1} occurred exception {2}", ModuleInfo.BlockType, ModuleInfo.Name, mex.Message), cntx);
                }
            }
            catch (Exception)
            { }
        }
    }
}

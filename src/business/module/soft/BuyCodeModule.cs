/*
 * Buys software activation codes for the logged-on user. The caller's parameters are applied to a
 * BuyCodeRequest, the context's user id and token are added, and the request runs against the
 * current config. A successful response's fields become the results, while an error sends only
 * statusinfo and status. When the response signals a token reset, USER/LOGOUT runs on the engine
 * after OnExecuted.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;
using System.Collections.Generic;
namespace cn.fennonex.desktop.fenxiao.service.business.module.soft
{
    /// <summary>
    /// 采购激活码模块
    /// </summary>
    [BusinessModule(Name = "BUYCODE", UserLevel = UserLevel.LOGON, Description = "采购软件激活码", BlockType = typeof(SoftBlock))]
    public class BuyCodeModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext cntx = null;
                // A null or wrong-typed context throws before OnExecute, so no module callbacks
                // fire for it.
                if (context != null && context is BusinessModuleExecuteContext)
                    cntx = context as BusinessModuleExecuteContext;
                else
                    throw new InvalidOperationException("Invalid Context");
                
                try
                {
                    OnExecute(cntx);
                    var results = new Dictionary<string, object>();
                    var result = BusinessModuleExecuteResult.SUCCESS;
                    var req = new BuyCodeRequest();
                    req.AutoApply(cntx.CurrentParameters);
                    // UserId and Token are assigned after AutoApply, so they replace anything
                    // AutoApply set on them.
                    req.UserId = cntx.CurrentContext.UserId;
                    req.Token = cntx.CurrentContext.Token;
                    var resp = req.Execute(cntx.CurrentConfig);
                    if (resp.StatusInformation.IsError)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        results.Add("statusinfo", resp.StatusInformation.Description);
                        results.Add("status", resp.StatusInformation.StatusCode);
                    }
                    else
                        results = resp.Fields;
                    OnExecuted(cntx, result, results);
                    if (resp.StatusInformation.TokenReset)
                        cntx.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
                }
                catch (Exception mex)
                {
                    OnException(mex, string.Format("Block {0} Module {1} occurred exception {2}", ModuleInfo.BlockType, ModuleInfo.Name, mex.Message), cntx);
                }
            }
            catch (Exception)
            {}
        }
    }
}

/*
 * Runs a logged-on item search for the shop block. The caller's parameters are copied onto an
 * ItemDimSearchRequest, the user id and token come from the current context, and the request runs
 * against the current config. The response's fields go to OnExecuted, or on error a status
 * description and code. If the response then signals a token reset, the USER/LOGOUT module runs on
 * the same engine. Unlike BuyCodeModule, the attribute sets AllowMultipleInstance.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;
using System.Collections.Generic;
namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    /// <summary>
    /// 指定商品摄取模块
    /// </summary>
     [BusinessModule(Name = "DIMSEARCH", UserLevel = UserLevel.LOGON, Description = "搜索指定商品信息", BlockType = typeof(ShopBlock),AllowMultipleInstance=true)]
    public class ItemDimSearchModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext cntx = null;
                // A null context, or any object that is not a BusinessModuleExecuteContext, throws
                // here. The outer catch then ends the call without OnException, because cntx is
                // never set.
                if (context != null && context is BusinessModuleExecuteContext)
                    cntx = context as BusinessModuleExecuteContext;
                else
                    throw new InvalidOperationException("Invalid Context");
                
                try
                {
                    OnExecute(cntx);
                    var results = new Dictionary<string, object>();
                    var result = BusinessModuleExecuteResult.SUCCESS;
                    var req = new ItemDimSearchRequest();
                    req.AutoApply(cntx.CurrentParameters);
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
                    // The logout runs after OnExecuted, so the caller gets this module's result
                    // before the session is dropped.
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

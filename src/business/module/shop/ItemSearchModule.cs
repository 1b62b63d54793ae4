/*
 * Searches for items through the SEARCH module of ShopBlock, which needs a logged-on user and may
 * run in several instances. It turns the module parameters into an ItemSearchRequest and
 * overwrites its credentials with the session's user id and token. It then sends the request and
 * maps the response to a status and field set for OnExecuted. When the response asks for a token
 * reset, a USER/LOGOUT command follows on the same engine.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    [BusinessModuleAttribute(Name = "SEARCH", UserLevel = UserLevel.LOGON, Description = "搜索指定商品信息", BlockType = typeof(ShopBlock), AllowMultipleInstance = true)]
    public class ItemSearchModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext typedContext;
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    typedContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    // This is caught by the outermost catch, which discards it. An invalid context
                    // therefore produces no result and no error callback.
                    throw new InvalidOperationException("Invalid Context");
                }

                try
                {
                    OnExecute(typedContext);

                    Dictionary<string, object> resultFiels = new Dictionary<string, object>();
                    BusinessModuleExecuteResult resultStatus = BusinessModuleExecuteResult.SUCCESS;
                    ItemSearchRequest request = new ItemSearchRequest();
                    // AutoApply comes first, so the two assignments after it take precedence over
                    // same-named parameters.
                    request.AutoApply(typedContext.CurrentParameters);
                    request.UserId = typedContext.CurrentContext.UserId;
                    request.Token = typedContext.CurrentContext.Token;
                    // The call runs synchronously on whatever thread runs Execute.
                    ItemsearchResponse response = request.Execute(typedContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        // For example, an error response with code 5 and description "x" yields
                        // ERROR_STATUS with {"statusinfo": "x", "status": 5}.
                        resultStatus = BusinessModuleExecuteResult.ERROR_STATUS;
                        resultFiels.Add("statusinfo", response.StatusInformation.Description);
                        resultFiels.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        resultFiels = response.Fields;
                    }
                    OnExecuted(typedContext, resultStatus, resultFiels);
                    // The logout is triggered only after OnExecuted has reported this search's
                    // result.
                    if (response.StatusInformation.TokenReset)
                        typedContext.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
                }
                catch (Exception ex)
                {
                    OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), typedContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}

/*
 * Publishes a new item through the ADD module of ShopBlock, which needs a logged-on user and
 * allows several instances at once. The module parameters are applied to an ItemAddRequest, the
 * session's user id and token are stamped on after them, and the request runs against the current
 * configuration. The outcome goes to OnExecuted as SUCCESS with the response's fields, or as
 * ERROR_STATUS with only the status code and description. If the server reports a token reset, the
 * engine then logs the user out.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    [BusinessModuleAttribute(Name = "ADD", UserLevel = UserLevel.LOGON, Description = "发布一个新商品", BlockType = typeof(ShopBlock), AllowMultipleInstance = true)]
    public class ItemAddModule : BusinessModule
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
                    // A bad context never reaches OnException, because typedContext is unassigned
                    // here. The empty outer catch absorbs the throw.
                    throw new InvalidOperationException("Invalid Context");
                }

                try
                {
                    OnExecute(typedContext);

                    Dictionary<string, object> resultFiels = new Dictionary<string, object>();
                    BusinessModuleExecuteResult resultStatus = BusinessModuleExecuteResult.SUCCESS;
                    ItemAddRequest request = new ItemAddRequest();
                    request.AutoApply(typedContext.CurrentParameters);
                    request.UserId = typedContext.CurrentContext.UserId;
                    request.Token = typedContext.CurrentContext.Token;
                    ItemaddResponse response = request.Execute(typedContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        // An error result holds exactly two keys, "statusinfo" and "status". None
                        // of the response's data fields are included.
                        resultStatus = BusinessModuleExecuteResult.ERROR_STATUS;
                        resultFiels.Add("statusinfo", response.StatusInformation.Description);
                        resultFiels.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        // The empty dictionary is discarded, and OnExecuted gets the response's
                        // own Fields object.
                        resultFiels = response.Fields;
                    }
                    OnExecuted(typedContext, resultStatus, resultFiels);
                    if (response.StatusInformation.TokenReset)
                        typedContext.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
                }
                catch (Exception ex)
                {
                    // If Execute returned null, reading StatusInformation would throw, and the
                    // exception would arrive here like any other.
                    OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), typedContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}

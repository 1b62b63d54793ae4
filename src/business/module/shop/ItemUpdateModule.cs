/*
 * Runs the UPDATE module of the shop block, which is declared with UserLevel.LOGON. It checks the
 * context, builds an ItemUpdateRequest from the current parameters and session, executes it
 * against the current config and reports the outcome through OnExecuted. Exceptions raised along
 * the way go to OnException. When a response asks for a token reset, the code then calls the
 * engine's Execute with USER and LOGOUT.
 */
using System;
using System.Collections.Generic;

using cn.fennonex.desktop.fenxiao.service.protocol.request.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.business.block;


namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    /// <summary>
    /// 更新单个商品信息
    /// </summary>
    [BusinessModuleAttribute(Name = "UPDATE", UserLevel = UserLevel.LOGON, Description = "更新单个商品信息", BlockType = typeof(ShopBlock))]
    public class ItemUpdateModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            // The outer catch also receives the Invalid Context exception, which is thrown before
            // there is a context to report it with, so nothing leaves Execute.
            try {
                BusinessModuleExecuteContext executeContext;
                if (context != null && (context is BusinessModuleExecuteContext))
                {
                    executeContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    throw new InvalidOperationException("Invalid Context");
                }

                try
                {
                    OnExecute(executeContext);

                    // Starts empty so that an error response still hands OnExecuted a dictionary
                    // rather than null.
                    Dictionary<String, Object> resultFields = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                    ItemUpdateRequest request = new ItemUpdateRequest();
                    request.AutoApply(executeContext.CurrentParameters);
                    // Set after AutoApply, so the session's user id and token replace any value
                    // AutoApply may have placed in these properties.
                    request.UserId = executeContext.CurrentContext.UserId;
                    request.Token = executeContext.CurrentContext.Token;

                    ItemupdateResponse response = request.Execute(executeContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                    }
                    else
                    {
                        resultFields = response.Fields;
                    }

                    OnExecuted(executeContext, result, resultFields);
                    // Checked only after OnExecuted, so the result is reported before the logout
                    // runs.
                    if (response.StatusInformation.TokenReset)
                        executeContext.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
                }
                catch (Exception e)
                {
                    OnException(e, string.Format("Block {0} Module {1} occurred exception {2}", ModuleInfo.BlockType, ModuleInfo.Name, e.Message), executeContext);
                }
            } catch ( Exception ) {

            }
        }
    }
}

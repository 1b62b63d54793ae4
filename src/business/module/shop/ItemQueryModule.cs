/*
 * Runs a single item query for a logged-on user and reports the outcome through the module
 * callbacks. Execute checks the context, calls OnExecute, builds an ItemQueryRequest from the call
 * parameters plus the session's user id and token, executes it with the current configuration, and
 * hands either error status fields or the response's own fields to OnExecuted. When the server
 * marks the token as reset, the engine's USER LOGOUT module runs afterwards; exceptions inside are
 * reported through OnException.
 */
using System;
using System.Collections.Generic;

using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.request.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.business.module;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    [BusinessModule(Name = "QUERY"
    , UserLevel = UserLevel.LOGON
    , Description = "查询单个商品信息(性能高)"
    , BlockType = typeof(ShopBlock)
    , AllowMultipleInstance = true)]
    public class ItemQueryModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext runContext;
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    runContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    // This exception is caught by the outer handler and dropped, so a wrong
                    // context type produces neither OnExecuted nor OnException.
                    throw new InvalidOperationException("Invalid Context");
                }

                try
                {
                    this.OnExecute(runContext);

                    Dictionary<string, object> fields = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                    ItemQueryRequest request = new ItemQueryRequest();
                    request.AutoApply(runContext.CurrentParameters);
                    // Set after AutoApply so the session's user id and token replace any values
                    // taken from the parameters.
                    request.UserId = runContext.CurrentContext.UserId;
                    request.Token = runContext.CurrentContext.Token;
                    ItemQueryResponse response = request.Execute(runContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        fields.Add("statusinfo", response.StatusInformation.Description);
                        fields.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        // On success the empty dictionary is discarded and the response's field
                        // set is passed on as is.
                        fields = response.Fields;
                    }

                    this.OnExecuted(runContext, result, fields);
                    // Checked after OnExecuted, so listeners receive the result before the logout
                    // starts.
                    if (response.StatusInformation.TokenReset)
                        runContext.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
                }
                catch (Exception ex)
                {
                    this.OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), runContext);
                }

            }
            catch (Exception)
            {

            }
        }
    }
}

/*
 * Runs the BINDTBPP operation of the user block for a logged-on user. It sends a BindTbPpRequest
 * filled from the caller's parameters plus the session token and user id, then reports through
 * OnExecuted. An error status yields ERROR_STATUS with the status description and code; success
 * forwards the response's fields. Unlike the shop and trade modules here, it never looks at
 * TokenReset, so no logout follows from this module.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol;
using cn.fennonex.desktop.fenxiao.service.business.block;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    [BusinessModule(
        Name = "BINDTBPP",
        UserLevel = UserLevel.LOGON,
        Description = "绑定(修改)淘宝拍拍接口",
        BlockType = typeof(UserBlock)
)]
    public class BindTbPpModule : BusinessModule
    {
        /// <summary>
        /// The context must be a BusinessModuleExecuteContext. Anything else throws into the empty
        /// outer catch, and no result or exception is reported.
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

                    BindTbPpRequest request = new BindTbPpRequest();
                    request.AutoApply(realContext.CurrentParameters);
                    // Token is set before UserId here; both come after AutoApply, so the session's
                    // values replace any caller values of the same name.
                    request.Token = realContext.CurrentContext.Token;
                    request.UserId = realContext.CurrentContext.UserId;
                    BindTbPpResponse response = request.Execute(realContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        // The fresh dictionary receives "statusinfo" and "status", so the receiver
                        // can show why the bind failed.
                        executeResult = BusinessModuleExecuteResult.ERROR_STATUS;
                        resultFields.Add("statusinfo", response.StatusInformation.Description);
                        resultFields.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        resultFields = response.Fields;
                    }
                    base.OnExecuted(realContext, executeResult, resultFields);
                }
                catch (Exception ex)
                {
                    // Exceptions from OnExecute, the request or OnExecuted are reported here with
                    // block, module and message text.
                    base.OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), realContext);
                }
            }
            catch (Exception) { }
        }
    }
}

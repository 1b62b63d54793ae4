/*
 * Performs the SIGN call for the software block. Once the context passes its type check, it fills
 * a SignRequest from the supplied parameters, stamps it with the session's user id and token,
 * executes it against the current configuration and reports through OnExecuted. A server-side
 * error turns into ERROR_STATUS with a two-entry result keyed statusinfo and status; otherwise the
 * response fields are returned. A token reset flag in the response triggers the engine's
 * USER/LOGOUT call afterwards, and any exception on the way is routed to OnException with a
 * message naming the block and module.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.utils;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.protocol.request.soft;
using cn.fennonex.desktop.fenxiao.service.business.module;

namespace cn.fennonex.desktop.fenxiao.service.business.module.soft
{
    /// <summary>
    /// 签署软件分销协议
    /// </summary>
    /// <history>
    /// 09-01-08 创建
    /// </history>
    [BusinessModule(Name="SIGN",
                    UserLevel=UserLevel.LOGON,
                    Description="签署软件分销协议",
                    BlockType=typeof(SoftBlock))]
    public class SignModule:BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
            #region Context参数检验
            // A null or any type other than BusinessModuleExecuteContext is rejected before a request
            // is built.
            if (context == null || !(context is BusinessModuleExecuteContext))
            {

                throw new InvalidOperationException("Invalid Context");
            }
            BusinessModuleExecuteContext moduleContext = (BusinessModuleExecuteContext)context;
            try
            {
            #endregion
                OnExecute(moduleContext);

                Dictionary<String, Object> returnData = new Dictionary<String, Object>();
                BusinessModuleExecuteResult Result = BusinessModuleExecuteResult.SUCCESS;

                SignRequest request = new SignRequest();
                request.AutoApply(moduleContext.CurrentParameters);
                request.UserId = moduleContext.CurrentContext.UserId;
                // Session credentials are assigned after AutoApply, so they override whatever the
                // parameter map supplied for these two properties.
                request.Token = moduleContext.CurrentContext.Token;

                var response = request.Execute(moduleContext.CurrentConfig);

                // Result stays SUCCESS unless this branch runs.
                if (response.StatusInformation.IsError)
                {
                    Result = BusinessModuleExecuteResult.ERROR_STATUS;
                    returnData.Add("statusinfo", response.StatusInformation.Description);
                    returnData.Add("status",response.StatusInformation.StatusCode);
                }
                else
                {
                    returnData = response.Fields;
                }
                OnExecuted(moduleContext, Result, returnData);
                if (response.StatusInformation.TokenReset)
                    moduleContext.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
            #region catch
            }
            catch (Exception ex)
            {
                // The message embeds the block type, the module name and the original text, e.g.
                // Block X Module SIGN occurred exception followed by ex.Message, where X is
                // whatever ModuleInfo.BlockType prints as.
                OnException(ex, String.Format("Block {0} Module {1} occurred exception {2}",
                                ModuleInfo.BlockType,
                                ModuleInfo.Name,
                                ex.Message),
                            moduleContext);
            }
            #endregion
            }
            catch (Exception)
            {
            }
        }
        
    }
}

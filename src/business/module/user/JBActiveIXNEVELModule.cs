/*
 * Runs a JBActiveIXNEVELRequest for the current user and hands its status or fields to OnExecuted.
 * The context parameters are copied onto the request with AutoApply first. UserId and Token are
 * then assigned from CurrentContext, so whatever AutoApply set for those two is replaced. The
 * request executes with CurrentConfig, and exceptions after the context check go to OnException.
 */
using System;
using System.Collections.Generic;

using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// Activates the linked payment account for a normal-level user through JBActiveIXNEVELRequest.
    /// </summary>
    [BusinessModuleAttribute(Name = "JBACTIVEJYT", UserLevel = UserLevel.NORMAL, Description = "捷贝用户激活捷易通", BlockType = typeof(cn.fennonex.desktop.fenxiao.service.business.block.UserBlock))]
    public class JBActiveIXNEVELModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                //Check business module execute context
                BusinessModuleExecuteContext executeContext = null;
                // A null or wrongly typed context throws before OnExecute, so it is not reported
                // through OnException.
                if (context != null && context is BusinessModuleExecuteContext)
                    executeContext = context as BusinessModuleExecuteContext;
                else
                    throw new InvalidOperationException("Invalid Context");

                //Sends request
                try
                {
                    // OnExecute is called before the request is built, so it runs even when
                    // AutoApply or Execute later throws.
                    OnExecute(executeContext);

                    var resultFields = new Dictionary<string, object>();
                    var executeResult = BusinessModuleExecuteResult.SUCCESS;

                    var request = new cn.fennonex.desktop.fenxiao.service.protocol.request.user.JBActiveIXNEVELRequest();
                    request.AutoApply(executeContext.CurrentParameters);
                    request.UserId = executeContext.CurrentContext.UserId;
                    request.Token = executeContext.CurrentContext.Token;

                    var response = request.Execute(executeContext.CurrentConfig);
                    // Failure is judged by StatusInformation.IsError. On error, its Description
                    // and StatusCode become statusinfo and status.
                    if (response.StatusInformation.IsError)
                    {
                        executeResult = BusinessModuleExecuteResult.ERROR_STATUS;
                        resultFields.Add("statusinfo", response.StatusInformation.Description);
                        resultFields.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                        resultFields = response.Fields;

                    OnExecuted(executeContext, executeResult, resultFields);
                }
                catch (Exception ex)
                {
                    // executeContext is non-null here because the type check succeeded before this
                    // try block.
                    OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), executeContext);
                }
            }
            catch (Exception ex)
            {

            }
        }
    }
}

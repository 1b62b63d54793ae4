/*
 * Runs the JYTUERACTIVE operation of the user block at the NORMAL user level. The request is built
 * only from the caller's parameters: no session user id or token is added, unlike the LOGON-level
 * modules. The response status decides the outcome. An error gives ERROR_STATUS with the
 * description and code; success forwards the response's fields. TokenReset is not checked, so no
 * logout is triggered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol;
using cn.fennonex.desktop.fenxiao.service.business.block;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    [BusinessModule(
        Name = "JYTUERACTIVE",
        UserLevel = UserLevel.NORMAL,
        Description = "捷易通用户激活",
        BlockType = typeof(UserBlock)
)]
    public class IXNEVELUserActiveModule : BusinessModule
    {
        /// <summary>
        /// A context that is null or not a BusinessModuleExecuteContext throws, and the outer catch
        /// drops the exception without any report.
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

                    IXNEVELUserActiveRequest request = new IXNEVELUserActiveRequest();
                    // Every request value comes from CurrentParameters, so the caller must supply
                    // everything the request needs.
                    request.AutoApply(realContext.CurrentParameters);
                    IXNEVELUserActiveResponse response = request.Execute(realContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        executeResult = BusinessModuleExecuteResult.ERROR_STATUS;
                        // On an error status, only these two entries are in the result.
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
                    // Failures after the context check are reported here; the outer catch absorbs
                    // anything OnException itself throws.
                    base.OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), realContext);
                }
            }
            catch (Exception) { }
        }
    }
}

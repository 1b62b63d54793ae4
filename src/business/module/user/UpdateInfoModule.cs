/*
 * Updates the user's profile through the UPDATEINFO module of UserBlock for a logged-on user. It
 * validates the context, fills an UpdateInfoRequest from the parameters, and then overwrites its
 * user id and token from the session. The request is sent, and either the response fields or an
 * error status with code and description go to OnExecuted. No logout follows here, whatever the
 * response's TokenReset says.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    [BusinessModuleAttribute(Name = "UPDATEINFO", UserLevel = UserLevel.LOGON, Description = "修改用户信息接口", BlockType = typeof(UserBlock))]
    public class UpdateInfoModule : BusinessModule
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
                    // Thrown inside the outer try, so an invalid context is silently discarded.
                    throw new InvalidOperationException("Invalid Context");
                }

                try
                {
                    OnExecute(typedContext);

                    Dictionary<string, object> resultFiels = new Dictionary<string, object>();
                    BusinessModuleExecuteResult resultStatus = BusinessModuleExecuteResult.SUCCESS;
                    UpdateInfoRequest request = new UpdateInfoRequest();
                    request.AutoApply(typedContext.CurrentParameters);
                    request.UserId = typedContext.CurrentContext.UserId;
                    // These run after AutoApply, so the session identity cannot be replaced
                    // through the parameters.
                    request.Token = typedContext.CurrentContext.Token;
                    UpdateInfoResponse response = request.Execute(typedContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        // An error result carries only "statusinfo" and "status", not the
                        // response's fields.
                        resultStatus = BusinessModuleExecuteResult.ERROR_STATUS;
                        resultFiels.Add("statusinfo", response.StatusInformation.Description);
                        resultFiels.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        resultFiels = response.Fields;
                    }
                    OnExecuted(typedContext, resultStatus, resultFiels);
                }
                catch (Exception ex)
                {
                    // Failures in the request or the hooks are reported here with the block type,
                    // module name and message.
                    OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), typedContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}

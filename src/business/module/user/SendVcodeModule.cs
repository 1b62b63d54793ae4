/*
 * Runs the module registered as SENDVCODE in UserBlock for normal-level users, which is how
 * RefreshModules finds and registers it. It checks the execute context, raises OnExecute, fills a
 * SendVcodeRequest from the context's parameters and sends it with the context's config. It then
 * raises OnExecuted with either the response's fields or an error status.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.utils.config;
using System;
using System.Collections.Generic;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    [BusinessModuleAttribute(Name = "SENDVCODE", UserLevel = UserLevel.NORMAL, Description = "找回登录支付密码（发送验证码）", BlockType = typeof(UserBlock))]
    public class SendVcodeModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext _Context;
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    _Context = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    // A null or wrongly typed context is thrown here and swallowed by the outer
                    // catch. The call then ends silently, with no OnExecute, OnExecuted or
                    // OnException.
                    throw new InvalidOperationException("Invalid Context");
                }

                try
                {
                    OnExecute(_Context);
                    Dictionary<string, object> responseFileds = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                    SendVcodeRequest request = new SendVcodeRequest();

                    request.AutoApply(_Context.CurrentParameters);

                    SendVcodeResponse response = request.Execute(_Context.CurrentConfig);

                    // On an error status, the result becomes ERROR_STATUS and only two fields are
                    // reported, keyed "statusinfo" and "status". Otherwise the response's own
                    // Fields dictionary is passed on as it is.
                    if (response.StatusInformation.IsError)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        responseFileds.Add("statusinfo", response.StatusInformation.Description);
                        responseFileds.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        responseFileds = response.Fields;
                    }

                    OnExecuted(_Context, result, responseFileds);
                }
                catch (Exception exception)
                {
                    // Failures after the context is known, including errors from the request, go
                    // to OnException with the context as the last argument, and OnExecuted is not
                    // raised.
                    OnException(exception, string.Format("Block {0} Module {1} occurred exception {2}", ModuleInfo.BlockType, ModuleInfo.Name, exception.Message), _Context);
                }
            }
            catch (Exception)
            {

            }
        }
    }
}

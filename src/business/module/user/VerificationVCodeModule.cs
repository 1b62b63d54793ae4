/*
 * Checks a verification code and reports the result through the module callbacks. The mtype
 * parameter picks the request: the pay-password variant or the plain one, both yielding a
 * VerificationVCodeResponse, each filled only from the call parameters with no session user id or
 * token. On error the description and status code go to OnExecuted, otherwise the response's
 * fields; no logout check follows.
 */
using System;
using System.Collections.Generic;

using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.business.module;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// Registered at NORMAL level, and neither request below receives the session's user id or
    /// token.
    /// </summary>
    [BusinessModule(Name = "VERIFICATIONVCODE"
    , UserLevel = UserLevel.NORMAL
    , Description = "找回登录支付密码（验证验证码）"
    , BlockType = typeof(UserBlock))]
    public class VerificationVCodeModule : BusinessModule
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
                    // Caught and dropped by the outer handler, so an invalid context ends with no
                    // callback.
                    throw new InvalidOperationException("Invalid Context");
                }

                try
                {
                    this.OnExecute(runContext);

                    Dictionary<string, object> fields = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                    VerificationVCodeResponse response;
                    // mtype defaults to 1 when absent and must be a boxed int, since the cast
                    // unboxes; a stored long or string throws InvalidCastException, reported
                    // through OnException. Only the value equal to PAYPASSWORDFORGET takes the
                    // pay-password request; every other value, including the default unless it
                    // equals that member, takes the plain one.
                    if ((int)runContext.CurrentParameters.GetValueOrDefault("mtype", 1) == (int)VerificationVCodeRequest.VerificationMobileUse.PAYPASSWORDFORGET)
                    {
                        VerificationPayVCodeRequest request = new VerificationPayVCodeRequest();
                        request.AutoApply(runContext.CurrentParameters);
                        response = request.Execute(runContext.CurrentConfig);
                    }
                    else
                    {
                        VerificationVCodeRequest request = new VerificationVCodeRequest();
                        request.AutoApply(runContext.CurrentParameters);
                        response = request.Execute(runContext.CurrentConfig);
                    }

                    if (response.StatusInformation.IsError)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        fields.Add("statusinfo", response.StatusInformation.Description);
                        fields.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        fields = response.Fields;
                    }

                    this.OnExecuted(runContext, result, fields);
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

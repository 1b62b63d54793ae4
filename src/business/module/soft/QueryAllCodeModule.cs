/*
 * Queries unused activation codes through the QUERYALLCODE module of SoftBlock for a logged-on
 * user. Execute casts the context, then fills a QueryAllCodeRequest from the parameters and the
 * session credentials. It executes the request with the current configuration and hands OnExecuted
 * either the response fields or an error status with its code and description. Exceptions inside
 * the work go to OnException, and a server-side token reset triggers USER/LOGOUT afterwards.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.request.soft;
using cn.fennonex.desktop.fenxiao.service.business.block;

namespace cn.fennonex.desktop.fenxiao.service.business.module.soft
{
    [BusinessModuleAttribute(Name = "QUERYALLCODE", UserLevel = UserLevel.LOGON, Description = "查询所有未使用的激活码", BlockType = typeof(SoftBlock))]
    public class QueryAllCodeModule : BusinessModule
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
                    // A null or foreign context is thrown and then silently dropped by the empty
                    // outer catch.
                    throw new InvalidOperationException("Invalid Context");
                }

                try
                {
                    // This runs before the request is built, so the start hook fires even when
                    // building or sending the request fails.
                    OnExecute(typedContext);

                    Dictionary<string, object> resultFiels = new Dictionary<string, object>();
                    BusinessModuleExecuteResult resultStatus = BusinessModuleExecuteResult.SUCCESS;
                    QueryAllCodeRequest request = new QueryAllCodeRequest();
                    request.AutoApply(typedContext.CurrentParameters);
                    request.UserId = typedContext.CurrentContext.UserId;
                    // These are assigned after AutoApply, so session values override matching
                    // parameter values.
                    request.Token = typedContext.CurrentContext.Token;
                    QueryAllCodeResponse response = request.Execute(typedContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        resultStatus = BusinessModuleExecuteResult.ERROR_STATUS;
                        resultFiels.Add("statusinfo", response.StatusInformation.Description);
                        resultFiels.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        // On success the response's own Fields object is passed on, so the result
                        // holds whatever keys the response parsed.
                        resultFiels = response.Fields;
                    }
                    OnExecuted(typedContext, resultStatus, resultFiels);
                    if (response.StatusInformation.TokenReset)
                        typedContext.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
                }
                catch (Exception ex)
                {
                    // The log message includes the block type, the module name and the exception
                    // message.
                    OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), typedContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}

/*
 * Withdraws a balance on a module thread. It checks that the thread argument is an execution
 * context, then builds a request from the supplied parameters plus the session's user id and
 * token. It sends the request with the context's configuration and reports the outcome through
 * OnExecuted. An error status yields results holding the status description and code, while
 * success passes the response fields through. When the response says the token was reset, it asks
 * the engine to run the USER LOGOUT module.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.protocol.request.funds;
using cn.fennonex.desktop.fenxiao.service.protocol.response.funds;

namespace cn.fennonex.desktop.fenxiao.service.business.module.funds
{
    /// <summary>
    /// 提现钱包中的余额到支付宝中
    /// </summary>
    [BusinessModule(Name = "ALIPAYOUT", UserLevel = UserLevel.LOGON, Description = "钱包余额提现到支付宝", BlockType = typeof(FundsBlock))]
    public class AlipayOutModule : BusinessModule
    {
        /// <summary>
        /// 执行模块的线程处理过程
        /// </summary>
        /// <param name="context"></param>
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext runContext;
                //检测线程执行上下文
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    //线程上下文传递来的引擎配置信息，通过上下文访问配置
                    runContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    // The outermost catch drops this throw without raising any event, so a bad
                    // context goes unreported.
                    throw new InvalidOperationException("Invalid Context");
                }
                try
                {
                    //执行模块时触发
                    OnExecute(runContext);

                    #region 执行模块
                    var results = new Dictionary<string, object>();
                    var result = BusinessModuleExecuteResult.SUCCESS;
                    var request = new AlipayOutRequest();
                    request.AutoApply(runContext.CurrentParameters);
                    request.UserId = runContext.CurrentContext.UserId;
                    request.Token = runContext.CurrentContext.Token;
                    var response = request.Execute(runContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        results.Add("statusinfo", response.StatusInformation.Description);
                        results.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        // On success the results variable is set to the response's Fields object,
                        // so listeners receive that map itself.
                        results = response.Fields;
                    }
                    #endregion
                    //模块执行完成时触发
                    OnExecuted(runContext, result, results);
                    // Logout is requested after OnExecuted, so listeners see this result first,
                    // and the call runs on this module's thread.
                    if (response.StatusInformation.TokenReset)
                        runContext.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
                }
                catch (Exception ex)
                {
                    // Passing runContext as the executor lets OnException unwrap it to the
                    // context's CurrentExecutor.
                    OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}",
                        ModuleInfo.BlockType,
                        ModuleInfo.Name,
                        ex.Message), runContext);
                }
            }
            catch (Exception)
            {
                //放弃本次任务执行
            }
        }
    }
}

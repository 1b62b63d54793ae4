/*
 * Runs the NETDIRECT operation of the funds block. It checks the context and raises OnExecute. It
 * then fills a NetdirectRequest from the caller's parameters plus the session's user ID and token,
 * sends it with the current config, and reports the outcome through OnExecuted. An error status
 * yields ERROR_STATUS with an empty result map; otherwise the response fields are passed on. When
 * the response reports a token reset, the engine's USER/LOGOUT module runs after OnExecuted, and
 * exceptions after the context check go to OnException.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.model.fund;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.request.funds;
using cn.fennonex.desktop.fenxiao.service.protocol.response.funds;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.funds
{
    /// <summary>
    /// 企业通过支付宝直充帐户
    /// </summary>
    [BusinessModule(Name = "NETDIRECT", UserLevel = UserLevel.LOGON, Description = "用支付宝为平台储值",
             BlockType = typeof(FundsBlock))]
    public class NetdirectModule : BusinessModule
    {
        /// <summary>
        /// 业务模块启动入口
        /// </summary>
        /// <param name="context">上下文类 <see cref="BusinessModuleExecuteContext"/> </param>
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext moduleContext;
            try
            {
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    moduleContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    // A null or non-context argument throws here, before moduleContext is
                    // assigned. The empty outer catch absorbs it, so none of OnExecute, OnExecuted
                    // or OnException is raised and the caller sees nothing.
                    throw new InvalidOperationException("Invalid Context");
                }

                try
                {
                    //触发开始模块执行时间
                    OnExecute(moduleContext);

                    // Stays empty on an error status, so OnExecuted then receives no fields,
                    // status code or description at all.
                    Dictionary<string, object> results = new Dictionary<string, object>();
                    //默认执行结果是成功
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
                    //实例一个请求对象，填充请求参数
                    NetdirectRequest request = new NetdirectRequest();
                    // The session's UserId and Token are set after AutoApply, so they replace any
                    // same-named values the caller passed.
                    request.AutoApply(moduleContext.CurrentParameters);
                    request.UserId = moduleContext.CurrentContext.UserId;
                    request.Token = moduleContext.CurrentContext.Token;
                    //定义请求返回实例并执行得到请求返回数据
                    NetdirectResponse response = request.Execute(moduleContext.CurrentConfig);

                    if (response.StatusInformation.IsError)
                    {//有错误信息，执行结果设置成为失败状态
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                    }
                    else
                    {//没有错误信息的时候才将请求返回数据存储至变量results以供供回调使用
                        results = response.Fields;
                    }
                    //触发执行完成时事件
                    OnExecuted(moduleContext, result, results);
                    // Checked only after OnExecuted, so listeners get the result before the logout
                    // starts. The check runs on failure and success alike, and if the logout call
                    // throws, OnException fires after OnExecuted for the same run.
                    if (response.StatusInformation.TokenReset)
                        moduleContext.CurrentEngine.Execute("USER", "LOGOUT", BusinessEngine.EmptyParameters, null);
                }
                catch (Exception e)
                {
                    //触发异常事件
                    OnException(e, string.Format("Block {0} Module {1} occurred exception {2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, e.Message), moduleContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}

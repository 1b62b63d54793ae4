/*
 * Runs the TRADEREFUSE operation of the trade block. After checking the context and raising
 * OnExecute, it sends a TraderefuseRequest built from the caller's parameters, with the session
 * user ID and token laid over them. It then raises OnExecuted with SUCCESS and the response
 * fields, or with ERROR_STATUS and an empty map. A token reset runs USER/LOGOUT after OnExecuted,
 * and exceptions after the context check go to OnException with a message naming the block and
 * module.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.request.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    /// <summary>
    /// 用于拒绝指定订单的退款
    /// </summary>
    [BusinessModule(Name = "TRADEREFUSE", UserLevel = UserLevel.LOGON, Description = "单笔订单拒绝退款",
             BlockType = typeof(TradeBlock))]
    public class TraderefuseModule : BusinessModule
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
                    // A null or wrong-typed context throws before moduleContext is set; the empty
                    // outer catch swallows it, so no event is raised.
                    throw new InvalidOperationException("Invalid Context");
                }

                try
                {
                    //触发开始模块执行时间
                    OnExecute(moduleContext);
                    // On an error status this stays empty, so OnExecuted carries no reason; unlike
                    // the shop modules, no statusinfo or status keys are added.
                    Dictionary<string, object> results = new Dictionary<string, object>();
                    //默认执行结果是成功
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
                    //实例一个请求对象，填充请求参数
                    TraderefuseRequest request = new TraderefuseRequest();
                    request.AutoApply(moduleContext.CurrentParameters);
                    request.UserId = moduleContext.CurrentContext.UserId;
                    request.Token = moduleContext.CurrentContext.Token;
                    //定义请求返回实例并执行得到请求返回数据
                    TraderefuseResponse response = request.Execute(moduleContext.CurrentConfig);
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
                    // Evaluated on failure and success alike and only after OnExecuted; an
                    // exception from the logout call still lands in OnException, after OnExecuted
                    // has already fired.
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

/*
 * Runs the HOTBRAND operation of the shop block, which the attribute lets run as several instances
 * at once. After checking the context and raising OnExecute, it sends a HotBrandRequest built from
 * the caller's parameters plus the session user ID and token, then raises OnExecuted with the
 * outcome. On an error status the result map holds only statusinfo and status taken from the
 * response; on success it is the response's field map. A token reset triggers USER/LOGOUT
 * afterwards, and exceptions past the context check reach OnException.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.request.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    /// <summary>
    /// 获取推荐品牌、供货商、轮播图URL模块
    /// </summary>
    [BusinessModule(Name = "HOTBRAND", UserLevel = UserLevel.LOGON, Description = "获取推荐品牌、供货商、轮播图URL",
             BlockType = typeof(ShopBlock), AllowMultipleInstance = true)]
    public class HotBrandModule : BusinessModule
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
                    // A null or wrong-typed context throws before any event is raised, and the
                    // empty outer catch ends the call silently.
                    throw new InvalidOperationException("Invalid Context");
                }

                try
                {
                    OnExecute(moduleContext);
                    Dictionary<string, object> results = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
                    //实例一个请求对象，填充请求参数
                    HotBrandRequest request = new HotBrandRequest();
                    request.AutoApply(moduleContext.CurrentParameters);
                    // Set after AutoApply, so the session values replace any userid or token found
                    // in the caller's parameters.
                    request.UserId = moduleContext.CurrentContext.UserId;
                    request.Token = moduleContext.CurrentContext.Token;
                    //定义请求返回实例并执行得到请求返回数据
                    HotBrandResponse response = request.Execute(moduleContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {//平台或者接口逻辑返回有错误信息时
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        // These two keys are the only contents on failure, so listeners read the
                        // reason from statusinfo and the code from status rather than from
                        // response fields.
                        results.Add("statusinfo", response.StatusInformation.Description);
                        results.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        results = response.Fields;
                    }

                    OnExecuted(moduleContext, result, results);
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

/*
 * Runs the UPDOWN operation of the shop block, which may run as several instances. It checks the
 * context, raises OnExecute, sends an ItemUpdownRequest filled from the caller's parameters and
 * the session's user ID and token, and raises OnExecuted. Failure yields ERROR_STATUS with
 * statusinfo and status; success passes the response fields plus the caller's wid echoed back. A
 * token reset then runs USER/LOGOUT, and exceptions after the context check go to OnException.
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
    /// 商品上下架操作模块
    /// </summary>
    [BusinessModule(Name = "UPDOWN", UserLevel = UserLevel.LOGON, Description = "商品上下架",
            BlockType = typeof(ShopBlock), AllowMultipleInstance = true)]
    public class ItemUpdownModule : BusinessModule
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
                    // A null or wrong-typed context throws here and the empty outer catch ends the
                    // call with no event raised.
                    throw new InvalidOperationException("Invalid Context");
                }

                try
                {
                    OnExecute(moduleContext);
                    Dictionary<string, object> results = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
                    //实例一个请求对象，填充请求参数
                    ItemUpdownRequest request = new ItemUpdownRequest();
                    request.AutoApply(moduleContext.CurrentParameters);
                    request.UserId = moduleContext.CurrentContext.UserId;
                    request.Token = moduleContext.CurrentContext.Token;
                    //定义请求返回实例并执行得到请求返回数据
                    ItemUpdownResponse response = request.Execute(moduleContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {//平台或者接口逻辑返回有错误信息时
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        results.Add("statusinfo", response.StatusInformation.Description);
                        results.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        results = response.Fields;
                        // Copies the caller's wid into the result, the one value here that comes
                        // from the input rather than the response. It is added to the response's
                        // own field map; if that map already holds a wid key, Add throws and the
                        // run ends in OnException instead of OnExecuted.
                        results.Add("wid", moduleContext.CurrentParameters["wid"]);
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

/*
 * Defines the signals a business module raises: a delegate for the start of execution, one for its
 * completion, the outcome codes, and the completion arguments. The shop modules pass an outcome
 * code and a results dictionary to OnExecuted. This argument class carries such values, plus the
 * config, context, engine and executor in effect.
 */
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.utils.config;
using cn.fennonex.desktop.fenxiao.service.business.block;

namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    /// <summary>
    /// 定义议器开始执行的委托
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void BusinessModuleExecuteDelegate(object sender, BusinessModuleExecuteEventArgs args);

    /// <summary>
    /// 定义议器执行结果类型的委托
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void BusinessModuleExecutedDelegate(object sender, BusinessModuleExecutedEventArgs args);

    /// <summary>
    /// 议器执行结果枚举
    /// </summary>
    public enum BusinessModuleExecuteResult
    {
        /// <summary>
        /// UNKNOWN is -1 so that 0 is SUCCESS; the shop modules set ERROR_STATUS when the TOP
        /// response reports an error.
        /// </summary>
        UNKNOWN = -1,
        /// <summary>
        /// 执行成功
        /// </summary>
        SUCCESS = 0,

        /// <summary>
        /// 不能连接上业务服务器
        /// </summary>
        NIC_FAIL = 1,

        /// <summary>
        /// 超时
        /// </summary>
        TIMEOUT = 2,

        /// <summary>
        /// 结果返回异常
        /// </summary>
        ERROR_STATUS = 3,

        /// <summary>
        /// 发生异常
        /// </summary>
        EXCEPTION_FAIL = 4
    }
}

namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    /// <summary>
    /// 模块执行完成时传给事件处理者的参数，包括执行结果及返回结果
    /// </summary>
    public class BusinessModuleExecutedEventArgs : System.EventArgs
    {
        public IConfigUtils CurrentConfig { get; private set; }
        public Context CurrentContext { get; private set; }
        public BusinessEngine CurrentEngine { get; private set; }
        public object CurrentExecutor { get; private set; }
        public BusinessModuleExecuteResult Result { get; private set; }
        public IDictionary<string, object> Parameters { get; private set; }
        /// <summary>
        /// Holds output keyed by name, e.g. 'itemcats' or 'items' on success, and 'status' with
        /// 'statusinfo' on an error response.
        /// </summary>
        public IDictionary<string, object> Results { get; private set; }

        /// <summary>
        /// Keeps references, not copies: the dictionaries are the caller's objects, so later
        /// changes to them show through Parameters and Results.
        /// </summary>
        public BusinessModuleExecutedEventArgs(IConfigUtils currentConfig, Context currentContext, BusinessEngine currentEngine, object currentExecutor, BusinessModuleExecuteResult result, IDictionary<string, object> parameters, IDictionary<string, object> results)
        {
            this.CurrentConfig = currentConfig;
            this.CurrentContext = currentContext;
            this.CurrentEngine = currentEngine;
            this.CurrentExecutor = currentExecutor;
            this.Result = result;
            this.Parameters = parameters;
            this.Results = results;
        }
    }
}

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
        /// UNKNOWN is -1 so that it stays outside the 0-based run of real outcomes, where 0 means
        /// success.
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

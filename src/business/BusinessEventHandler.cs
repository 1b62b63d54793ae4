/*
 * Declares the event types for reporting business errors and logging: an exception delegate with
 * an argument class that records the exception, a description and the executing object, a logging
 * delegate, and an interface with a DeatchHandlers method.
 */
using System;


#region Business Exception (Event & Delegate)

namespace cn.fennonex.desktop.fenxiao.service.business
{
    /// <summary>
    /// 定义议器异常处理的委托
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void BusinessExceptionDelegate(object sender, BusinessExceptionEventArgs args);

    /// <summary>
    /// 定义议器异常处理的委托的事件参数
    /// </summary>
    public class BusinessExceptionEventArgs : EventArgs
    {
        public Exception TraceException { get; private set; }
        public string TraceDescription { get; private set; }
        public object CurrentExecutor { get; private set; }

        /// <summary>
        /// Stores all three values as given, with no null checks; the private setters keep them
        /// fixed for every handler that receives the same instance.
        /// </summary>
        public BusinessExceptionEventArgs(Exception ex, string desc, object currentExector)
            :base()
        {
            this.TraceException = ex;
            this.TraceDescription = desc;
            this.CurrentExecutor = currentExector;
        }
    }
}
#endregion


#region Business Logging (Event & Delegate)

namespace cn.fennonex.desktop.fenxiao.service.business
{
    /// <summary>
    /// 定义议器日志记录的委托
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void BusinessLoggingDelegate(object sender, BusinessLoggingEventArgs args);
}
#endregion




#region Backward Far

namespace cn.fennonex.desktop.fenxiao.service.business
{
    public interface IBusinessEventHandler
    {
        void DeatchHandlers();
    }
}
#endregion

/*
 * Gives business parts two events, one for exceptions and one for log entries, each raised through
 * a protected virtual method. The exception path first unwraps an execution context into its
 * executor and rewrites the description for parameter-validation failures, then passes everything
 * to the event raiser. Both raisers do nothing when no handler is attached, and they catch any
 * handler exception and write it to debug output. Raising an event therefore never throws back
 * into the module thread that raised it.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.business.module;

namespace cn.fennonex.desktop.fenxiao.service.business
{
    /// <summary>
    /// 业务逻辑基类
    /// </summary>
    public abstract class BusinessPart
    {
        #region 引擎级错误

        /// <summary>
        /// 异常处理事件
        /// </summary>
        public event EventHandler<BusinessExceptionEventArgs> ExceptionEvent;

        /// <summary>
        /// 抛出系统异常
        /// </summary>
        /// <param name="ex">异常</param>
        /// <param name="desc">描述</param>
        /// <param name="executor">抛出异常的执行人</param>
        protected virtual void OnException(Exception ex, string desc, object executor)
        {
            // Modules pass their run context as the executor, so unwrapping it gives handlers the
            // context's CurrentExecutor; any other object passes through unchanged.
            var actualExecutor = executor is BusinessModuleExecuteContext
                ? ((BusinessModuleExecuteContext)executor).CurrentExecutor
                : executor;
            // For a parameter-validation failure the caller's desc is discarded and replaced by a
            // message built from the request's service name, the offending parameter and the
            // exception's own description.
            if (ex is MireVoRequestParameterInvalidException)
            {
                var invalidEx = ex as MireVoRequestParameterInvalidException;
                OnException(new BusinessExceptionEventArgs(
                    ex,
                    string.Format("请求{0}提交的参数{1}不符合要求，错误如下{2}", invalidEx.RequestInfomation.ServiceName,
                        invalidEx.ParameterInformation.ApplyParam, invalidEx.Description), actualExecutor));
            }
            else
            {
                OnException(new BusinessExceptionEventArgs(ex, desc, actualExecutor));
            }

        }

        /// <summary>
        /// 抛出系统异常
        /// </summary>
        /// <param name="eventArgs">异常参数</param>
        protected virtual void OnException(BusinessExceptionEventArgs eventArgs)
        {
            if (ExceptionEvent != null)
                try
                {
                    ExceptionEvent.Invoke(this, eventArgs);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(string.Format("OnException invoke occur exception {0}", ex));
                }
        }
        #endregion

        #region 引擎级的日志

        /// <summary>
        /// 日志记录事件
        /// </summary>
        public event EventHandler<BusinessLoggingEventArgs> LoggingEvent;

        /// <summary>
        /// 触发日志事件
        /// </summary>
        /// <param name="tag">标记</param>
        /// <param name="content">内容</param>
        /// <param name="date">日期时间</param>
        protected virtual void OnLogging(string tag, string content, DateTime date)
        {
            // The arguments go in as tag, date, content, matching the event-args constructor
            // rather than this method's parameter order.
            OnLogging(new BusinessLoggingEventArgs(tag, date, content));
        }

        /// <summary>
        /// 触发日志事件
        /// </summary>
        /// <param name="eventArgs">日志参数</param>
        protected virtual void OnLogging(BusinessLoggingEventArgs eventArgs)
        {
            if (LoggingEvent != null)
                try
                {
                    LoggingEvent.Invoke(this, eventArgs);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(string.Format("OnLogging invoke occur exception {0}", ex));
                }
        }

        #endregion
    }
}

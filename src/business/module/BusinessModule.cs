/*
 * Runs a business module's Execute body on threads and reports progress through events.
 * StartExecute packs the engine, configuration, application context, parameters and executor into
 * an execution context and hands it to a new thread. A module whose attribute allows multiple
 * instances gets a fresh pooled thread on each call. Any other module keeps one thread and starts
 * a replacement only when the previous one is unstarted, stopped or aborted. Subclass Execute
 * bodies raise OnExecute before their work and OnExecuted after it, and send failures to
 * OnException, while AbortAndClean tears down the threads and leaves the module ready for another
 * StartExecute.
 */
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.utils.config;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    /// <summary>
    /// 业务引擎的模块实现类
    /// </summary>
    public abstract class BusinessModule : BusinessPart
    {
        /// <summary>
        /// 模块线程
        /// </summary>
        protected Thread _ModuleThread;

        /// <summary>
        /// 模块线程执行上下文
        /// </summary>
        protected BusinessModuleExecuteContext _ModuleContext;

        /// <summary>
        /// 模块线程池
        /// </summary>
        protected IList<Thread> _ModuleThreadPool;

        /// <summary>
        /// 构造并初始化引擎模块
        /// </summary>
        public BusinessModule()
        {
            // The single-instance thread is created but not started, so State reads Unstarted and
            // the first single-instance StartExecute takes the Unstarted case.
            _ModuleThread = new Thread(Execute);
            _ModuleThreadPool = new List<Thread>();
        }

        /// <summary>
        /// 执行线程方法，由子类实现
        /// </summary>
        /// <param name="context">线程上下文参数</param>
        protected abstract void Execute(object context);

        /// <summary>
        /// 获取模块状态
        /// </summary>
        public ThreadState State
        {
            get
            {
                // Reflects only the single-instance thread; threads started for multiple-instance
                // modules live in the pool and never change this value.
                return _ModuleThread.ThreadState;
            }
        }

        /// <summary>
        /// 手工启动模块执行
        /// </summary>
        /// <param name="engine">执行模块的引擎对象</param>
        /// <param name="config">引擎相关的系统配置</param>
        /// <param name="context">应用上下文</param>
        /// <param name="parameters">执行参数</param>
        /// <param name="executor">模块执行人，例如用户或是引擎等</param>
        /// <param name="block">使用本模块的程序块</param>
        /// <param name="module">模块名称</param>
        public void StartExecute(BusinessEngine engine,
            IConfigUtils config, Context context,
            IDictionary<string, object> parameters, object executor, string block, string module)
        {
            try
            {
                // ModuleInfo is looked up by reflection; if the class has no BusinessModule
                // attribute it returns null, this access throws NullReferenceException, and the
                // outer catch reports it.
                if (this.ModuleInfo.AllowMultipleInstance)
                {
                    #region Multiple Threads
                    //clean old thread work already finished
                    for (var i = this._ModuleThreadPool.Count - 1; i >= 0; i--)
                    {
                        var thread = _ModuleThreadPool[i];
                        // A thread is pruned only when its state equals exactly Aborted or
                        // Stopped; otherwise it stays, and the list gains one thread per call.
                        if (thread.ThreadState.CompareTo(ThreadState.Aborted) == 0 ||
                            thread.ThreadState.CompareTo(ThreadState.Stopped) == 0)
                        {
                            // Because the loop runs from the last index down, this removal never
                            // shifts an entry the loop has yet to visit.
                            _ModuleThreadPool.Remove(thread);
                            System.Diagnostics.Debug.WriteLine(string.Format("Remove finished thread of module {0} - {1}", ModuleInfo.Name, ModuleInfo.Description));
                        }
                    }
                    //start a new thread
                    var newContext = new BusinessModuleExecuteContext
                    {
                        CurrentConfig = config,
                        CurrentEngine = engine,
                        CurrentContext = context,
                        CurrentParameters = parameters,
                        CurrentExecutor = executor,
                        Module = module,
                        Block = block
                    };
                    // Each call gets its own context object and thread, and only this path also
                    // fills in Module and Block.
                    var newThread = new Thread(Execute);
                    _ModuleThreadPool.Add(newThread);
                    // The context is passed as Start's argument and reaches the subclass Execute
                    // as its object parameter.
                    newThread.Start(newContext);
                    #endregion
                }
                else
                {
                    #region Single Thread
                    //execute module start
                    switch (State)
                    {
                        // In the Aborted, Stopped and Unstarted cases a new context and a new
                        // thread replace the old ones; a thread that has ended cannot be started
                        // again, so all three cases use the same fresh-thread code.
                        case ThreadState.Aborted:
                            _ModuleContext = new BusinessModuleExecuteContext
                            {
                                CurrentConfig = config,
                                CurrentEngine = engine,
                                CurrentContext = context,
                                CurrentParameters = parameters,
                                CurrentExecutor = executor
                            };
                            _ModuleThread = new Thread(Execute);
                            // Only the single-instance path keeps its context in _ModuleContext;
                            // multiple-instance contexts exist only as thread arguments.
                            _ModuleThread.Start(_ModuleContext);
                            break;
                        // The remaining named states mean the previous run may still be in
                        // progress, so the call is refused and reported through OnException
                        // instead of starting a second thread.
                        case ThreadState.AbortRequested:
                            OnException(new ThreadStateException(string.Format("Module {0} {1} state was AbortRequested", ModuleInfo.Name, ModuleInfo.Description)), "Module still running", executor);
                            break;
                        case ThreadState.Background:
                            OnException(new ThreadStateException(string.Format("Module {0} {1} state was Background", ModuleInfo.Name, ModuleInfo.Description)), "Module still running", executor);
                            break;
                        case ThreadState.Running:
                            OnException(new ThreadStateException(string.Format("Module {0} {1} state was Running", ModuleInfo.Name, ModuleInfo.Description)), "Module still running", executor);
                            break;
                        case ThreadState.Stopped:
                            _ModuleContext = new BusinessModuleExecuteContext
                            {
                                CurrentConfig = config,
                                CurrentEngine = engine,
                                CurrentContext = context,
                                CurrentParameters = parameters,
                                CurrentExecutor = executor
                            };
                            _ModuleThread = new Thread(Execute);
                            _ModuleThread.Start(_ModuleContext);
                            break;
                        case ThreadState.StopRequested:
                            OnException(new ThreadStateException(string.Format("Module {0} {1} state was StopRequested", ModuleInfo.Name, ModuleInfo.Description)), "Module still running", executor);
                            break;
                        case ThreadState.Suspended:
                            OnException(new ThreadStateException(string.Format("Module {0} {1} state was Suspended", ModuleInfo.Name, ModuleInfo.Description)), "Module still running", executor);
                            break;
                        case ThreadState.SuspendRequested:
                            OnException(new ThreadStateException(string.Format("Module {0} {1} state was SuspendRequested", ModuleInfo.Name, ModuleInfo.Description)), "Module still running", executor);
                            break;
                        case ThreadState.Unstarted:
                            _ModuleContext = new BusinessModuleExecuteContext
                            {
                                CurrentConfig = config,
                                CurrentEngine = engine,
                                CurrentContext = context,
                                CurrentParameters = parameters,
                                CurrentExecutor = executor
                            };
                            _ModuleThread = new Thread(Execute);
                            _ModuleThread.Start(_ModuleContext);
                            break;
                        case ThreadState.WaitSleepJoin:
                            OnException(new ThreadStateException(string.Format("Module {0} {1} state was WaitSleepJoin", ModuleInfo.Name, ModuleInfo.Description)), "Module still running", executor);
                            break;
                        // ThreadState is a flags enum, so a combined value such as Background
                        // together with WaitSleepJoin matches no single case and ends up here.
                        default:
                            OnException(new ThreadStateException(string.Format("Module {0} {1} state was Unknown", ModuleInfo.Name, ModuleInfo.Description)), "Module still running", executor);
                            break;
                    }
                    //execute module end
                    #endregion
                }
            }
            catch (System.Exception ex)
            {
                // Null-conditional access keeps a missing attribute, which may be what threw, from
                // throwing a second time inside the handler.
                OnException(ex, string.Format("Module {0} {1} -- Execute occured exception", ModuleInfo?.Name, ModuleInfo?.Description), executor);
            }
        }

        /// <summary>
        /// 模块执行完成事件
        /// </summary>
        public event EventHandler<BusinessModuleExecutedEventArgs> ExecutedEvent;

        /// <summary>
        /// 执行模块后触发
        /// </summary>
        /// <param name="context">执行上下文</param>
        /// <param name="result">执行结果</param>
        /// <param name="results">执行返回结果</param>
        protected virtual void OnExecuted(BusinessModuleExecuteContext context, BusinessModuleExecuteResult result,
            IDictionary<string, object> results)
        {
            if (ExecutedEvent != null)
                try
                {
                    // The event args are built from the context's fields; a null context throws
                    // inside this try and is only written to debug output.
                    ExecutedEvent.Invoke(this,
                                new BusinessModuleExecutedEventArgs(context.CurrentConfig, context.CurrentContext,
                                    context.CurrentEngine, context.CurrentExecutor, result, context.CurrentParameters,
                                    results));
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(string.Format("OnExecuted invoke occur exception {0}", ex));
                }
        }

        /// <summary>
        /// 模块执行事件
        /// </summary>
        public event EventHandler<BusinessModuleExecuteEventArgs> ExecuteEvent;

        /// <summary>
        /// 执行模块时触发
        /// </summary>
        /// <param name="context">执行上下文</param>
        protected virtual void OnExecute(BusinessModuleExecuteContext context)
        {
            if (ExecuteEvent != null)
                try
                {
                    ExecuteEvent.Invoke(this,
                                new BusinessModuleExecuteEventArgs(context.CurrentConfig, context.CurrentContext,
                                    context.CurrentEngine, context.CurrentExecutor, context.CurrentParameters));
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(string.Format("OnExecute invoke occur exception {0}", ex));
                }
        }

        /// <summary>
        /// 得到模块信息
        /// </summary>
        public BusinessModuleAttribute ModuleInfo
        {
            get
            {
                // The lookup runs on every access, with no caching, and returns the first
                // BusinessModuleAttribute on the runtime type, inherited ones included, or null
                // when there is none.
                Type tp = GetType();
                //得到类自定义属性
                Attribute[] thisAttributes = Attribute.GetCustomAttributes(tp);
                foreach (Attribute attribute in thisAttributes)
                {
                    //判断属性是否为类型注释
                    if (attribute is BusinessModuleAttribute)
                    {
                        return attribute as BusinessModuleAttribute;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// 中止模块并清理内部资源，一般情况下你不应该调用本方法。
        /// 业务引擎通过该方法来清理资源
        /// </summary>
        internal void AbortAndClean()
        {
            // Each step sits inside this try so cleanup never throws back to the caller; if
            // aborting the single thread throws, the remaining steps are skipped.
            try
            {
                // A module that refreshes the engine from its own thread (LOGOUT) is not aborted by
                // itself. An aborted thread cannot start again, and its combined state (such as
                // Unstarted|Aborted) matches no case of StartExecute, so a fresh thread replaces it.
                if (_ModuleThread != Thread.CurrentThread) _ModuleThread.Abort();
                _ModuleThread = new Thread(Execute);
                // Each pooled thread is aborted in its own try, so one failure does not stop the
                // rest from being aborted before the pool is emptied.
                foreach (var thread in _ModuleThreadPool)
                {
                    try
                    {
                        thread.Abort();
                    }
                    catch (Exception) { }
                }
                _ModuleThreadPool.Clear();
                // Replacing the stored context drops its references to the last run's engine,
                // parameters and executor.
                _ModuleContext = new BusinessModuleExecuteContext();
            }
            catch (Exception) { }
        }
    }
}

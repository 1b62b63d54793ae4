/*
 * Holds one shared engine that finds business blocks and modules by reflection over the executing
 * assembly and runs a module by block name and module name. InitConfigUtils stores the
 * configuration and calls RefreshEngine. RefreshEngine cleans modules the current user level
 * excludes, then runs RefreshBlocks before RefreshModules, because a module can only be placed in
 * a block already in BlocksPool. Execute looks the module up, checks user-level bits against
 * CurrentContext, and hands the engine, config and context to that module. AutoAttachHandler binds
 * handler methods to module events and keeps the delegates in AttachedDelegates so that
 * AutoDetachHandler can remove them later.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.utils.config;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace cn.fennonex.desktop.fenxiao.service.business
{
    /// <summary>
    /// 积呗业务引擎
    /// </summary>
    public class BusinessEngine : BusinessPart
    {

        /// <summary>
        /// 对象与事件的匹配及其调用方法的缓存
        /// </summary>
        private Dictionary<KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>, Delegate> AttachedDelegates;

        #region 构造方法
        /// <summary>
        /// 缺省构造方法
        /// </summary>
        private BusinessEngine()
            : base()
        {
            // The cache is keyed by the handler object together with its attribute and method.
            // This lets AutoDetachHandler find every delegate a given target added and remove the
            // exact instance that was bound.
            AttachedDelegates = new Dictionary<KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>, Delegate>();
            // BlocksPool must exist before RefreshBlocks runs, because RefreshBlocks writes into
            // the backing field directly rather than through this property.
            this.BlocksPool = new Dictionary<string, cn.fennonex.desktop.fenxiao.service.business.block.BusinessBlock>();
        }

        /// <summary>
        /// 默认积呗业务引擎实例
        /// </summary>
        protected static BusinessEngine _Default;
        #endregion

        #region 系统默认
        /// <summary>
        /// 默认积呗业务引擎实例
        /// </summary>
        public static BusinessEngine Default
        {
            get
            {
                // The single instance is created on first read and given a new Context. No
                // configuration is set here, so BlocksPool stays empty until InitConfigUtils runs
                // RefreshEngine. The constructor is private, so code outside this class gets an
                // engine only through this getter.
                if (_Default == null)
                {
                    _Default = new BusinessEngine();
                    _Default.CurrentContext = new Context();
                }
                return _Default;
            }
        }

        /// <summary>
        /// 缺省无参数
        /// </summary>
        private static Dictionary<string, object> _EmptyParameters;

        /// <summary>
        /// 提供缺省无参数
        /// </summary>
        public static Dictionary<string, object> EmptyParameters
        {
            get
            {
                if (_EmptyParameters == null)
                {
                    _EmptyParameters = new Dictionary<string, object>();
                }
                // Each read clears and returns the same dictionary instance. A caller that keeps
                // it will see it emptied by the next read anywhere: adding key "a" and then
                // reading EmptyParameters again leaves Count at 0.
                _EmptyParameters.Clear();
                return _EmptyParameters;
            }
        }


        /// <summary>
        /// 请求的缓存
        /// </summary>
        private Dictionary<string, KeyValuePair<protocol.request.MireVoRequestAttribute, Dictionary<string, protocol.request.MireVoRequestParameterAttribute>>> _RequestsInformation;

        /// <summary>
        /// 请求的信息缓存
        /// </summary>
        public Dictionary<string, KeyValuePair<protocol.request.MireVoRequestAttribute, Dictionary<string, protocol.request.MireVoRequestParameterAttribute>>> RequestsInformation
        {
            get
            {
                // The cache is built once, on first read, from attributes in the executing
                // assembly. After that the cached dictionary is returned without rescanning.
                if (_RequestsInformation == null)
                {
                    _RequestsInformation = new Dictionary<string, KeyValuePair<protocol.request.MireVoRequestAttribute, Dictionary<string, protocol.request.MireVoRequestParameterAttribute>>>();

                    // Any exception during the scan is swallowed. The dictionary built so far is
                    // kept and, being non-null, is never rebuilt.
                    try
                    {
                        foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
                        {
                            foreach (Attribute attribute in Attribute.GetCustomAttributes(type))
                            {
                                // Only the first MireVoRequestAttribute of a type is used, because
                                // the break below ends the attribute loop for that type once one
                                // has been handled.
                                if (attribute is protocol.request.MireVoRequestAttribute)
                                {
                                    protocol.request.MireVoRequestAttribute mireVoRequestAttribute = attribute as protocol.request.MireVoRequestAttribute;

                                    Dictionary<string, protocol.request.MireVoRequestParameterAttribute> fields = new Dictionary<string, protocol.request.MireVoRequestParameterAttribute>();
                                    foreach (PropertyInfo propertyInfo in type.GetProperties())
                                    {
                                        foreach (Attribute propertyAttribute in Attribute.GetCustomAttributes(propertyInfo))
                                        {
                                            if (propertyAttribute is protocol.request.MireVoRequestParameterAttribute)
                                            {
                                                protocol.request.MireVoRequestParameterAttribute mireVoRequestParameterAttribute = propertyAttribute as protocol.request.MireVoRequestParameterAttribute;
                                                // Parameter names are stored upper-cased, so callers
                                                // must upper-case them too when looking them up.
                                                // When two properties map to the same name, the
                                                // first one found wins and the later one is dropped.
                                                // Because of the break, only the first parameter
                                                // attribute on each property counts.
                                                if (!fields.ContainsKey(mireVoRequestParameterAttribute.ApplyParam.ToUpper()))
                                                {
                                                    fields.Add(mireVoRequestParameterAttribute.ApplyParam.ToUpper(), mireVoRequestParameterAttribute);
                                                }
                                                else
                                                {
                                                    //已存在
                                                }
                                                break;
                                            }
                                        }
                                    }
                                    // Service names are also keyed upper-cased: a service name
                                    // "a.b" is stored under "A.B". A second type that declares the
                                    // same name is ignored.
                                    if (!_RequestsInformation.ContainsKey(mireVoRequestAttribute.ServiceName.ToUpper()))
                                    {
                                        _RequestsInformation.Add(mireVoRequestAttribute.ServiceName.ToUpper(), new KeyValuePair<protocol.request.MireVoRequestAttribute, Dictionary<string, protocol.request.MireVoRequestParameterAttribute>>(mireVoRequestAttribute, fields));
                                    }
                                    else
                                    {
                                        //已存在
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                return _RequestsInformation;
            }
        }

        /// <summary>
        /// 积呗业务块缓存
        /// </summary>
        private IDictionary<string, BusinessBlock> _BlocksPool;

        /// <summary>
        /// 积呗业务块缓存
        /// </summary>
        public IDictionary<string, BusinessBlock> BlocksPool
        {
            get { return _BlocksPool; }
            set { _BlocksPool = value; }
        }

        /// <summary>
        /// 提供块的检索
        /// </summary>
        /// <param name="index">检索块名</param>
        /// <returns>积呗业务块</returns>
        /// <exception cref="NullReferenceException">
        /// 积呗业务块不存在时异常
        /// </exception>
        public BusinessBlock this[string index]
        {
            get
            {
                // A missing block is first reported through OnException with the engine as the
                // last argument and then thrown as well. Callers of this getter must therefore
                // handle the NullReferenceException, or check IsExistBlock first.
                if (BlocksPool.ContainsKey(index))
                {
                    return BlocksPool[index];
                }
                else
                {
                    Exception exception = new NullReferenceException(string.Format("Business Block {0} not found", index));
                    OnException(exception, exception.Message, this);
                    throw exception;
                }
            }
            set
            {
                // Setting a block replaces any block already stored under that name instead of
                // failing on a duplicate key. The new block is not subscribed to the engine's
                // exception and logging handlers here, unlike blocks loaded by RefreshBlocks.
                if (BlocksPool.ContainsKey(index))
                {
                    BlocksPool.Remove(index);
                }
                BlocksPool.Add(index, value);
            }
        }

        /// <summary>
        /// 当前上下文
        /// </summary>
        private Context _CurrentContext;

        /// <summary>
        /// 当前上下文
        /// </summary>
        public Context CurrentContext
        {
            get { return _CurrentContext; }
            internal set { _CurrentContext = value; }
        }

        /// <summary>
        /// 当前的配置项
        /// </summary>
        private IConfigUtils _CurrentConfig;

        /// <summary>
        /// 当前的配置项
        /// </summary>
        public cn.fennonex.desktop.fenxiao.service.utils.config.IConfigUtils CurrentConfig
        {
            get { return _CurrentConfig; }
            internal set { _CurrentConfig = value; }
        }

        /// <summary>
        /// 执行一个模块
        /// </summary>
        /// <param name="block">块名</param>
        /// <param name="module">模块名</param>
        /// <param name="parameters">参数</param>
        /// <param name="executor">执行者</param>
        public void Execute(string block, string module, IDictionary<string, object> parameters, object executor = null)
        {
            try
            {
                // Every failure below, including a missing module or too low a user level, is
                // thrown and caught at the end, so Execute itself never throws. Callers learn of
                // errors only through OnException, which receives executor as its last argument.
                if (IsExistModule(block, module))
                {
                    // User levels are bit flags: the module runs when the context's level and the
                    // module's level share at least one bit. For example, context 0b011 with
                    // module 0b010 gives 0b010, so it runs; module 0b100 gives 0, so it is
                    // rejected.
                    if ((CurrentContext.UserLevel & BlocksPool[block][module].ModuleInfo.UserLevel) != 0)
                    {
                        // The block and module names are passed on together with the engine,
                        // config, context, parameters and executor. The module's StartExecute
                        // decides what happens next.
                        BlocksPool[block][module].StartExecute(this, CurrentConfig, CurrentContext, parameters, executor, block, module);
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine(string.Format("Block {0} module {1} required higher User Level", block, module));
                        throw new Exception(string.Format("Block {0} module {1} required higher User Level", block, module));
                    }
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine(string.Format("Block {0} module {1} not exist or loaded", block, module));
                    throw new Exception(string.Format("Block {0} module {1} not exist or loaded", block, module));
                }
            }
            catch (Exception exception)
            {
                OnException(exception, string.Format("Block {0} Module {1} -- Execute occurred exception {2}", block, module, exception.Message), executor);
            }
        }

        /// <summary>
        /// 自动绑定指定对象的事件处理接口
        /// </summary>
        /// <param name="target">对象</param>
        public void AutoAttachHandler(IBusinessEventHandler target)
        {
            // Each handler method the target declares names a block, a module and an event-args
            // type. The args type picks which of the module's four events the method is bound to;
            // an args type that matches none of them is passed over without binding.
            foreach (KeyValuePair<BusinessEventHandlerAttribute, MethodInfo> pair in target.GetHandlerMethods())
            {
                // An exception for one method is swallowed, and the loop moves on to the next
                // method. Examples are CreateDelegate failing on a signature mismatch, or
                // AttachedDelegates.Add rejecting a key that is already present. Because Add comes
                // before AddEventHandler, attaching the same target twice does not bind its
                // handlers a second time.
                try
                {
                    // Modules that are not loaded yet cannot be bound, so this must run after
                    // InitConfigUtils has filled the pools. Otherwise only a debug line is
                    // written.
                    if (IsExistModule(pair.Key.Block, pair.Key.Module))
                    {
                        BusinessModule module = BlocksPool[pair.Key.Block][pair.Key.Module];
                        foreach (KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>> exists in AttachedDelegates.Keys)
                        {
                            if (exists.Key.Equals(target) && exists.Value.Key.Equals(pair.Key) && !exists.Value.Value.Equals(pair.Value))
                            {
                                //警告重复捆绑
                            }
                        }
                        Delegate _delegate = null;
                        if (pair.Key.EventArgsType.Equals(typeof(BusinessExceptionEventArgs)))
                        {
                            System.Diagnostics.Debug.WriteLine(string.Format("Auto Attach EventHandler of Block[{0}] Module [{1}] {2} with Method {3}", pair.Key.Block, pair.Key.Module, "BusinessExceptionEventArgs", pair.Value.Name));
                            // The delegate is built from the event's own handler type and the
                            // method name on the target. It is recorded before being added to the
                            // event, so AutoDetachHandler can later remove this same delegate
                            // instance.
                            _delegate = Delegate.CreateDelegate(module.GetType().GetEvent("ExceptionEvent").EventHandlerType, target, pair.Value.Name);
                            AttachedDelegates.Add(new KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>(target, pair), _delegate);
                            module.GetType().GetEvent("ExceptionEvent").AddEventHandler(module, _delegate);
                            continue;
                        }
                        if (pair.Key.EventArgsType.Equals(typeof(BusinessLoggingEventArgs)))
                        {
                            System.Diagnostics.Debug.WriteLine(string.Format("Auto Attach EventHandler of Block[{0}] Module [{1}] {2} with Method {3}", pair.Key.Block, pair.Key.Module, "BusinessLoggingEventArgs", pair.Value.Name));
                            _delegate = Delegate.CreateDelegate(module.GetType().GetEvent("LoggingEvent").EventHandlerType, target, pair.Value.Name);
                            AttachedDelegates.Add(new KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>(target, pair), _delegate);
                            module.GetType().GetEvent("LoggingEvent").AddEventHandler(module, _delegate);
                            continue;
                        }
                        if (pair.Key.EventArgsType.Equals(typeof(BusinessModuleExecutedEventArgs)))
                        {
                            System.Diagnostics.Debug.WriteLine(string.Format("Auto Attach EventHandler of Block[{0}] Module [{1}] {2} with Method {3}", pair.Key.Block, pair.Key.Module, "BusinessModuleExecutedEventArgs", pair.Value.Name));
                            _delegate = Delegate.CreateDelegate(module.GetType().GetEvent("ExecutedEvent").EventHandlerType, target, pair.Value.Name);
                            AttachedDelegates.Add(new KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>(target, pair), _delegate);
                            module.GetType().GetEvent("ExecutedEvent").AddEventHandler(module, _delegate);
                            continue;
                        }
                        if (pair.Key.EventArgsType.Equals(typeof(BusinessModuleExecuteEventArgs)))
                        {
                            System.Diagnostics.Debug.WriteLine(string.Format("Auto Attach EventHandler of Block[{0}] Module [{1}] {2} with Method {3}", pair.Key.Block, pair.Key.Module, "BusinessModuleExecuteEventArgs", pair.Value.Name));
                            _delegate = Delegate.CreateDelegate(module.GetType().GetEvent("ExecuteEvent").EventHandlerType, target, pair.Value.Name);
                            AttachedDelegates.Add(new KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>(target, pair), _delegate);
                            module.GetType().GetEvent("ExecuteEvent").AddEventHandler(module, _delegate);
                            continue;
                        }
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine(string.Format("Error to Auto Attach EventHandler of Block[{0}] Module [{1}] with Method {2}", pair.Key.Block, pair.Key.Module, pair.Value.Name));
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// 自动解绑指定对象的事件处理接口
        /// </summary>
        /// <param name="target">对象</param>
        public void AutoDetachHandler(IBusinessEventHandler target)
        {
            // The loop walks from the last entry down to index 0, so removing the current entry
            // cannot shift entries that are still to be visited.
            for (int index = AttachedDelegates.Count - 1; index >= 0; index--)
            {
                KeyValuePair<KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>, Delegate> keyValuePair = AttachedDelegates.ElementAt(index);
                if (keyValuePair.Key.Key.Equals(target))
                {
                    // The bound block and module must still be in the pools; otherwise this lookup
                    // throws, and detaching stops at this entry.
                    BusinessModule module = BlocksPool[keyValuePair.Key.Value.Key.Block][keyValuePair.Key.Value.Key.Module];
                    if (keyValuePair.Key.Value.Key.EventArgsType.Equals(typeof(BusinessExceptionEventArgs)))
                    {
                        System.Diagnostics.Debug.WriteLine(string.Format("Auto Detach EventHandler of Block[{0}] Module [{1}] {2} with Method {3}", keyValuePair.Key.Value.Key.Block, keyValuePair.Key.Value.Key.Module, "BusinessExceptionEventArgs", keyValuePair.Key.Value.Value.Name));
                        module.GetType().GetEvent("ExceptionEvent").RemoveEventHandler(module, keyValuePair.Value);
                    }
                    if (keyValuePair.Key.Value.Key.EventArgsType.Equals(typeof(BusinessLoggingEventArgs)))
                    {
                        System.Diagnostics.Debug.WriteLine(string.Format("Auto Detach EventHandler of Block[{0}] Module [{1}] {2} with Method {3}", keyValuePair.Key.Value.Key.Block, keyValuePair.Key.Value.Key.Module, "BusinessLoggingEventArgs", keyValuePair.Key.Value.Value.Name));
                        module.GetType().GetEvent("LoggingEvent").RemoveEventHandler(module, keyValuePair.Value);
                    }
                    if (keyValuePair.Key.Value.Key.EventArgsType.Equals(typeof(BusinessModuleExecutedEventArgs)))
                    {
                        System.Diagnostics.Debug.WriteLine(string.Format("Auto Detach EventHandler of Block[{0}] Module [{1}] {2} with Method {3}", keyValuePair.Key.Value.Key.Block, keyValuePair.Key.Value.Key.Module, "BusinessModuleExecutedEventArgs", keyValuePair.Key.Value.Value.Name));
                        module.GetType().GetEvent("ExecutedEvent").RemoveEventHandler(module, keyValuePair.Value);
                    }
                    if (keyValuePair.Key.Value.Key.EventArgsType.Equals(typeof(BusinessModuleExecuteEventArgs)))
                    {
                        System.Diagnostics.Debug.WriteLine(string.Format("Auto Detach EventHandler of Block[{0}] Module [{1}] {2} with Method {3}", keyValuePair.Key.Value.Key.Block, keyValuePair.Key.Value.Key.Module, "BusinessModuleExecuteEventArgs", keyValuePair.Key.Value.Value.Name));
                        module.GetType().GetEvent("ExecuteEvent").RemoveEventHandler(module, keyValuePair.Value);
                    }
                    // The entry is removed whatever its args type, so after this call the target
                    // has no entries left in AttachedDelegates.
                    AttachedDelegates.Remove(keyValuePair.Key);
                }
            }
        }

        /// <summary>
        /// 刷新积呗业务引擎中的所有块
        /// 如果块不在块缓存里则新增块
        /// </summary>
        internal void RefreshBlocks()
        {
            // Every type in the executing assembly is scanned for BusinessBlockAttribute. Blocks
            // already in the pool are left as they are, so a refresh never replaces or drops a
            // loaded block.
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                foreach (Attribute attribute in Attribute.GetCustomAttributes(type))
                {
                    if (attribute is BusinessBlockAttribute)
                    {
                        BusinessBlockAttribute blockAttribute = attribute as BusinessBlockAttribute;
                        // This uses the same shared-bit rule as Execute, so a block whose level
                        // shares no bit with the current context is not loaded. Blocks are never
                        // removed here, so one loaded at an earlier level stays in the pool.
                        if ((CurrentContext.UserLevel & blockAttribute.UserLevel) != 0)
                        {
                            if (!_BlocksPool.ContainsKey(blockAttribute.Name))
                            {
                                // Only types with a public parameterless constructor can be
                                // created here; any other type is skipped with a debug line.
                                if (type.GetConstructor(Type.EmptyTypes) != null)
                                {
                                    System.Diagnostics.Debug.WriteLine(string.Format("Load Block {0} -- {1}", blockAttribute.Name, blockAttribute.Description));
                                    _BlocksPool.Add(blockAttribute.Name, type.GetConstructor(Type.EmptyTypes).Invoke(new object[0]) as BusinessBlock);
                                    // The engine subscribes to each new block's exception and
                                    // logging events, so the engine raises them again through
                                    // BusinessEngine_ExceptionEvent and
                                    // BusinessEngine_LoggingEvent.
                                    _BlocksPool[blockAttribute.Name].ExceptionEvent += new EventHandler<BusinessExceptionEventArgs>(BusinessEngine_ExceptionEvent);
                                    _BlocksPool[blockAttribute.Name].LoggingEvent += new EventHandler<BusinessLoggingEventArgs>(BusinessEngine_LoggingEvent);
                                }
                                else
                                {
                                    System.Diagnostics.Debug.WriteLine(string.Format("Load Block {0} -- {1} skiped because not default constructor", blockAttribute.Name, blockAttribute.Description));
                                }
                            }
                            else
                            {
                                System.Diagnostics.Debug.WriteLine(string.Format("Block {0} -- {1} loaded, skip", blockAttribute.Name, blockAttribute.Description));
                            }
                        }
                        else
                        {
                            System.Diagnostics.Debug.WriteLine(string.Format("Current level {0} cannot load block {1} which require level {2}", CurrentContext.UserLevel, blockAttribute.Name, blockAttribute.UserLevel));
                        }
                        // Only the first BusinessBlockAttribute on a type is considered.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 刷新积呗业务引擎中的所有模块
        /// 如果模块不在模块缓存里则新增模块
        /// 仅限已存在的积呗业务块内
        /// </summary>
        internal void RefreshModules()
        {
            // Each type with a BusinessModuleAttribute goes into the loaded block whose runtime
            // type equals the attribute's BlockType. If no such block is in the pool, the module
            // is not loaded at all. No user-level check happens here, so access is enforced only
            // when Execute runs.
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                foreach (Attribute attribute in Attribute.GetCustomAttributes(type))
                {
                    if (attribute is BusinessModuleAttribute)
                    {
                        BusinessModuleAttribute moduleAttribute = attribute as BusinessModuleAttribute;
                        foreach (BusinessBlock block in BlocksPool.Values)
                        {
                            if (moduleAttribute.BlockType.Equals(block.GetType()))
                            {
                                if (!block.ModulesPool.ContainsKey(moduleAttribute.Name))
                                {
                                    if (type.GetConstructor(Type.EmptyTypes) != null)
                                    {
                                        // Unlike blocks, modules get only the engine's logging
                                        // handler. Their exception, execute and executed events
                                        // are left for handlers bound through AutoAttachHandler.
                                        block.ModulesPool.Add(moduleAttribute.Name, type.GetConstructor(Type.EmptyTypes).Invoke(new object[0]) as BusinessModule);
                                        block.ModulesPool[moduleAttribute.Name].LoggingEvent += new EventHandler<BusinessLoggingEventArgs>(BusinessEngine_LoggingEvent);
                                        System.Diagnostics.Debug.WriteLine(string.Format("Load Module of block {0} -- {1} with info {2} -- {3}", block.BlockInfo.Name, block.BlockInfo.Description, moduleAttribute.Name, moduleAttribute.Description));
                                    }
                                    else
                                    {
                                        System.Diagnostics.Debug.WriteLine(string.Format("Load Module of block {0} -- {1} with info {2} -- {3} skiped because not default constructor", block.BlockInfo.Name, block.BlockInfo.Description, moduleAttribute.Name, moduleAttribute.Description));
                                    }
                                }
                                else
                                {
                                    System.Diagnostics.Debug.WriteLine(string.Format("Module of block {0} -- {1} with info {2} -- {3} loaded, skip", block.BlockInfo.Name, block.BlockInfo.Description, moduleAttribute.Name, moduleAttribute.Description));
                                }
                                // The inner break stops at the first matching block, and the outer
                                // break stops at the type's first BusinessModuleAttribute.
                                break;
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 刷新积呗业务引擎
        /// 刷新此引擎的块缓存及模块缓存
        /// </summary>
        internal void RefreshEngine()
        {
            // Any exception while cleaning or loading is swallowed, and the pools are left as far
            // as they got.
            try
            {
                //清除不符合条件的块和模块
                foreach (BusinessBlock block in BlocksPool.Values)
                {
                    foreach (BusinessModule module in block.ModulesPool.Values)
                    {
                        // A module whose level shares no bit with the current context is told to
                        // abort and clean up, but it remains in ModulesPool. Execute's level check
                        // is what keeps it from running again.
                        if ((module.ModuleInfo.UserLevel & CurrentContext.UserLevel) == 0)
                        {
                            module.AbortAndClean();
                        }
                    }
                }

                // Blocks must be loaded before modules, because RefreshModules only places modules
                // into blocks already in the pool.
                RefreshBlocks();
                RefreshModules();
            }
            catch (Exception)
            {

            }
            finally
            {
                // A full garbage collection is forced after every refresh, including one that
                // failed.
                GC.Collect();
            }
        }

        /// <summary>
        /// 初始化配置管理器
        /// </summary>
        /// <param name="configUtils"></param>
        public void InitConfigUtils(IConfigUtils configUtils)
        {
            // Setting the config triggers a full refresh. Calling this again after the context's
            // user level has changed is how newly permitted blocks and modules get loaded.
            CurrentConfig = configUtils;
            RefreshEngine();
        }

        /// <summary>
        /// 检查块是否已经加载
        /// </summary>
        /// <param name="block"></param>
        /// <returns></returns>
        public bool IsExistBlock(string block)
        {
            return this.BlocksPool.ContainsKey(block);
        }

        /// <summary>
        /// 检查模块是否已经加载
        /// </summary>
        /// <param name="block"></param>
        /// <param name="module"></param>
        /// <returns></returns>
        public bool IsExistModule(string block, string module)
        {
            // The block is checked first, so reading its ModulesPool cannot fail for an unknown
            // block name.
            if (IsExistBlock(block))
            {
                return this.BlocksPool[block].ModulesPool.ContainsKey(module);
            }
            return false;
        }

        /// <summary>
        /// 此对象在包含块与模块中触发异常消息时冒泡及监听
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BusinessEngine_LoggingEvent(object sender, BusinessLoggingEventArgs e)
        {
            // Forwards logging from every block and module that RefreshBlocks or RefreshModules
            // subscribed, so listeners on the engine see it.
            OnLogging(e);
        }

        /// <summary>
        /// 此对象在包含块与模块中触发异常信息时冒泡及监听
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BusinessEngine_ExceptionEvent(object sender, BusinessExceptionEventArgs e)
        {
            // Forwards exceptions from loaded blocks only; the engine does not subscribe modules
            // to this handler.
            OnException(e);
        }
        #endregion
    }
}

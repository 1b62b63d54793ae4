/*
 * Carries what an executing module exposes to event listeners: the configuration, the session
 * context, the engine that ran it, the executing object and the call parameters, all fixed at
 * construction since every setter is private.
 */
using System;
using System.Collections.Generic;

using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.utils.config;

namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    public class BusinessModuleExecuteEventArgs : System.EventArgs
    {
        public IConfigUtils CurrentConfig { get; private set; }
        public Context CurrentContext { get; private set; }
        public BusinessEngine CurrentEngine { get; private set; }
        public object CurrentExecutor { get; private set; }
        public IDictionary<string, object> Parameters { get; private set; }

        public BusinessModuleExecuteEventArgs(IConfigUtils currentConfig, Context currentContext, BusinessEngine currentEngine, object currentExecutor, IDictionary<string, object> parameters)
        {
            this.CurrentConfig = currentConfig;
            this.CurrentContext = currentContext;
            this.CurrentEngine = currentEngine;
            // The dictionary is stored by reference, so changes made to it after construction are
            // visible through Parameters.
            this.Parameters = parameters;
            this.CurrentExecutor = currentExecutor;
        }
    }

}

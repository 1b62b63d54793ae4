using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.utils.config;
using cn.fennonex.desktop.fenxiao.service.model;

namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    /// <summary>
    /// 业务模块执行时上下文信息
    /// </summary>
    /// <history>
    /// 09-01-28 创建
    /// </history>
    public class BusinessModuleExecuteContext
    {
        #region 属性
        /// <summary>
        /// 当前配置接口
        /// </summary>
        public IConfigUtils CurrentConfig { get; internal set; }
        /// <summary>
        /// 当前环境
        /// </summary>
        public Context CurrentContext { get; internal set; }
        /// <summary>
        /// 当前引擎
        /// </summary>
        public BusinessEngine CurrentEngine { get; internal set; }
        /// <summary>
        /// 当前参数
        /// </summary>
        public IDictionary<String,Object> CurrentParameters { get; internal set; }
        /// <summary>
        /// 执行对象
        /// </summary>
        public Object CurrentExecutor { get; internal set; }
        /// <summary>
        /// 当前业务块名字
        /// </summary>
        public String Block { get; internal set; }
        /// <summary>
        /// 当前业务模块名字
        /// </summary>
        public String Module { get; internal set; }
        #endregion
    }
}

using cn.fennonex.desktop.fenxiao.service.model.user;
using System;
namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    /// <summary>
    ///     业务模块属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class BusinessModuleAttribute : Attribute
    {
        /// <summary>
        /// 模块名称
        /// </summary>
        public String Name {get; set;}
        /// <summary>
        /// 模块等级
        /// </summary>
        public UserLevel UserLevel {get; set;}
        /// <summary>
        /// 模块描述
        /// </summary>
        public String Description {get; set;}
        /// <summary>
        /// 模块所属业务区类型
        /// </summary>
        public Type BlockType {get; set;}
        /// <summary>
        /// 是否允许多个实例同时执行
        /// </summary>
        public bool AllowMultipleInstance {get; set;}
    }
}

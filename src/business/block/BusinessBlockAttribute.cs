using cn.fennonex.desktop.fenxiao.service.model.user;
using System;
namespace cn.fennonex.desktop.fenxiao.service.business.block
{
    /// <summary>
    ///     业务区属性
    /// </summary>
    public class BusinessBlockAttribute : Attribute
    {
        /// <summary>
        /// 业务区描述
        /// </summary>
        public String Description {get; set;}
        /// <summary>
        /// 模块等级
        /// </summary>
        public UserLevel UserLevel {get; set;}
        /// <summary>
        /// 业务区名称
        /// </summary>
        public String Name {get; set;}
    }
}

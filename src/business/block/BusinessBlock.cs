/*
 * Keeps a block's child modules in a name-keyed dictionary that the indexer reads and replaces,
 * and reports the BusinessBlockAttribute placed on the concrete subclass. The internal constructor
 * starts the pool empty, so lookups fail until modules are added through the indexer or a new pool
 * is assigned.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using cn.fennonex.desktop.fenxiao.service.business.module;

namespace cn.fennonex.desktop.fenxiao.service.business.block
{
    /// <summary>
    /// 业务逻辑块的抽象类
    /// 以组合方式实现的业务逻辑块
    /// </summary>
    public abstract class BusinessBlock : BusinessPart
    {
        /*
         * 业务块下级的业务逻辑模块
         */
        private IDictionary<string, BusinessModule> modulesPool;

        internal BusinessBlock()
        {
            this.ModulesPool = new Dictionary<string, BusinessModule>();
        }

        /// <summary>
        /// 相关模块连结池
        /// </summary>
        public IDictionary<string, BusinessModule> ModulesPool
        {
            get { return modulesPool; }
            set { modulesPool = value; }
        }

        /// <summary>
        /// 返回指定名称的模块
        /// </summary>
        /// <param name="index">模块名称</param>
        /// <returns>相应索引的模块的对象</returns>
        public BusinessModule this[string index]
        {
            get
            {
                if (this.ModulesPool.ContainsKey(index))
                {
                    return this.ModulesPool[index];
                }
                else
                {
                    // A missing name goes to OnException with the message and this block, then is
                    // thrown, so callers never get null back.
                    NullReferenceException e =
                        new NullReferenceException(
                        string.Format("Business Module {0} not found", index));
                    this.OnException(e, e.Message, this);
                    throw e;
                }
            }
            set
            {
                // Removing first lets the setter replace an entry; Add alone would throw on a
                // duplicate key, so setting this["A"] twice keeps only the second module.
                if (this.ModulesPool.ContainsKey(index))
                {
                    this.ModulesPool.Remove(index);
                }
                this.ModulesPool.Add(index, value);
            }
        }


        /// <summary>
        /// 返回当前模块的信息
        /// </summary>
        public BusinessBlockAttribute BlockInfo
        {
            get
            {
                // GetType gives the runtime subclass, so ShopBlock yields its own SHOP attribute;
                // the first match wins, and null means none is attached.
                Type t = this.GetType();
                foreach (Attribute attr in Attribute.GetCustomAttributes(t))
                {
                    if (attr is BusinessBlockAttribute)
                    {
                        return attr as BusinessBlockAttribute;
                    }
                }
                return null;
            }
        }
    }

}

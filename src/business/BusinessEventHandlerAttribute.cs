/*
 * Declares an attribute that tags one method with a block name, a module name, the EventArgs type
 * it expects and a description. AttributeUsage limits it to methods and to a single instance per
 * method. All four values come in through the constructor and can later be read or reassigned
 * through the matching properties.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.business
{
    [AttributeUsage(AttributeTargets.Method,AllowMultiple = false)]
    public class BusinessEventHandlerAttribute : Attribute
    {
        private String block;
        private String module;
        private Type eventArgsType;
        private String description;

        public String Block
        {
            get
            {
                return block;
            }

            set
            {
                block = value;
            }
        }

        public String Module
        {
            get
            {
                return module;
            }

            set
            {
                module = value;
            }
        }

        public Type EventArgsType
        {
            get
            {
                return eventArgsType;
            }

            set
            {
                eventArgsType = value;
            }
        }

        public String Description
        {
            get
            {
                return description;
            }

            set
            {
                description = value;
            }
        }

        /// <summary>
        /// Assigns through the properties rather than the fields. No argument is checked, so nulls
        /// are stored as given.
        /// </summary>
        public BusinessEventHandlerAttribute(String block, String module, Type eventArgsType, String desc)
        {
            Block = block;
            Module = module;
            EventArgsType = eventArgsType;
            Description = desc;
        }
    }
}

/*
 * Defines an attribute that can be placed at most once on a field to attach a numeric type code
 * and a text description. Both values come from the constructor and stay settable afterwards.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.model.activecode
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ActiveCodeTypeAttribute : Attribute
    {
        public ActiveCodeTypeAttribute(int typeCode, string description)
        {
            TypeCode = typeCode;
            Description = description;
        }

        public string Description { get; set; }

        public int TypeCode { get; set; }
    }
}

/*
 * Uses reflection to collect the public methods of the handler's runtime type that carry a
 * BusinessEventHandlerAttribute, keyed by that attribute instance. GetMethods includes inherited
 * public methods, and a null target throws at GetType.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace cn.fennonex.desktop.fenxiao.service.business
{
    public static class BusinessEventHandlerExtension
    {
        public static Dictionary<BusinessEventHandlerAttribute, MethodInfo> GetHandlerMethods(this IBusinessEventHandler target)
        {
            Dictionary<BusinessEventHandlerAttribute, MethodInfo> dict = new Dictionary<BusinessEventHandlerAttribute, MethodInfo>();
            Type type = target.GetType();
            foreach (MethodInfo method in type.GetMethods())
            {
                foreach (Attribute attr in method.GetCustomAttributes(false))
                {
                    // Only the first matching attribute on each method is taken. Attribute
                    // equality compares field values, so two methods with equal attributes collide
                    // and Add throws ArgumentException.
                    if (attr is BusinessEventHandlerAttribute)
                    {
                        dict.Add(attr as BusinessEventHandlerAttribute, method);
                        break;
                    }
                }
            }
            return dict;
        }

    }
}

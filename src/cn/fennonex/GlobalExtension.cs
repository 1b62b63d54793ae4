/*
 * Extension helpers that look up dictionary and sequence values with a fallback default, and
 * decode URL-encoded text in place on reflection-marked properties of response list items. The
 * decoding pass recurses into nested item collections, so a single call on a top-level item also
 * rewrites the strings of its children.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Web;
using System.Reflection;

namespace cn.fennonex
{
    public static class GlobalExtension
    {
        /// <summary>
        /// Returns defValue only when the key is absent; a key that is present with a null value
        /// yields that null.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> obj, TKey key, TValue defValue)
        {
            var result = defValue;
            if (obj.ContainsKey(key))
            {
                result = obj[key];
            }
            return result;
        }
        /// <summary>
        /// Count() walks the whole sequence and ElementAt walks it again, so a lazy sequence runs
        /// twice. Example: with three items, index 3 returns defValue because 3 &gt; 3 is false; a
        /// negative index passes the check and ElementAt throws.
        /// </summary>
        public static T GetValueOrDefault<T>(this IEnumerable<T> obj, int index, T defValue)
        {
            if (obj.Count() > index)
            {
                return obj.ElementAt(index);
            }
            return defValue;
        }


        /// <summary>
        /// Same URL decoding as MireVoResponse.Fields, but with no null or regex checks, and it
        /// recurses into list fields.
        /// </summary>
        public static void InitFields(this IMireVoResponseListFieldItem obj)
        {
            Type type = obj.GetType();
            foreach (var prop in type.GetProperties())
            {
                foreach (var attr in System.Attribute.GetCustomAttributes(prop))
                {
                    if (attr is MireVoResponseFieldAttribute)
                    {
                        var field = attr as MireVoResponseFieldAttribute;
                        var value = prop.GetValue(obj, null);
                        if (field.SkipOutput)
                        {
                        }
                        else
                        {
                            if (value != null)
                            {
                                // The attribute's FieldType, not the property's declared type,
                                // selects the string path.
                                if (field.FieldType.Equals(typeof(string)))
                                {
                                    var s = value as string;
                                    if (field.NeedUrlDecode)
                                    {
                                        s = HttpUtility.UrlDecode(s);
                                        prop.SetValue(obj, s, null);
                                    }
                                }
                            }
                        }

                    }
                    else if (attr is MireVoResponseListFieldAttribute)
                    {
                        var field = attr as MireVoResponseListFieldAttribute;
                        var value = prop.GetValue(obj, null);
                        if (!field.SkipOutput)
                        {
                            if (value != null)
                            {
                                // This test passes only for
                                // ObservableCollection<IMireVoResponseListFieldItem> or a subclass
                                // of it. A collection typed by a concrete item class does not
                                // pass, because generic classes are not covariant, so its items
                                // are left undecoded.
                                if (value is ObservableCollection<IMireVoResponseListFieldItem>)
                                {
                                    foreach (IMireVoResponseListFieldItem item in value as ObservableCollection<IMireVoResponseListFieldItem>)
                                    {
                                        item.InitFields();
                                    }
                                    // continue moves on to this property's next attribute, not to
                                    // the next property.
                                    continue;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}

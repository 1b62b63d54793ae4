/*
 * Base for parsed service replies. Properties carry MireVoResponseFieldAttribute, which is also an
 * XmlElementAttribute giving each property's XML element name. Subclasses convert the integer
 * Status to their own enum through GetStatusCode, and StatusInformation finds the
 * MireVoResponseStatusCodeAttribute on the matching enum member. Fields runs the InitSpecialFields
 * hook, then flattens the marked properties into a dictionary keyed by element name, URL-decoding
 * marked strings in place.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Reflection;
using System.Web;
using System.Text.RegularExpressions;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response
{
    /// <summary>
    /// 判断服务调用的响应是否成功
    /// </summary>
    [Serializable]
    [XmlRootAttribute("userinfo")]
    public abstract class MireVoResponse<T>
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <returns></returns>
        public abstract T GetStatusCode();

        /// <summary>
        /// Bound to the "status" element, required and without a regex check. As an int it is never
        /// null, so Fields always includes it.
        /// </summary>
        [MireVoResponseField("status", typeof(int), false, false)]
        public int Status { get; set; }

        [XmlIgnore]
        public MireVoResponseStatusCodeAttribute StatusInformation
        {
            get
            {
                // A Status of 2 becomes an enum value equal to the member declared as 2. GetFields
                // also returns the enum's instance backing field, whose raw int never equals the
                // enum value, so it is passed over. The result is null when no member matches or
                // the matching member lacks the attribute.
                var code = GetStatusCode();
                var type = code.GetType();
                foreach (var field in type.GetFields())
                {
                    if (field.GetValue(code).Equals(GetStatusCode()))
                    {
                        foreach (var attr in Attribute.GetCustomAttributes(field))
                        {
                            if (attr is MireVoResponseStatusCodeAttribute)
                            {
                                return attr as MireVoResponseStatusCodeAttribute;
                            }
                        }
                    }
                }
                return null;
            }
        }
        [XmlIgnore]
        public Dictionary<string, object> Fields
        {
            get
            {
                // A new dictionary is built on each read; a FieldKey shared by two properties
                // makes Add throw ArgumentException.
                Dictionary<string, object> result = new Dictionary<string, object>();
                // Runs first, so subclasses can fill derived properties before they are read
                // below.
                InitSpecialFields();
                Type type = this.GetType();
                foreach (var prop in type.GetProperties())
                {
                    foreach (var attr in System.Attribute.GetCustomAttributes(prop))
                    {
                        if (attr is MireVoResponseFieldAttribute)
                        {
                            var field = attr as MireVoResponseFieldAttribute;
                            var value = prop.GetValue(this, null);
                            if (field.SkipOutput)
                            {
                            }
                            else
                            {
                                if (value == null)
                                {
                                    if (field.AllowNull)
                                    {
                                        result.Add(field.FieldKey, null);
                                        continue;
                                    }
                                    else
                                    {
                                        throw new NullReferenceException(string.Format("Service Response [{0}] field [{1}] could not be null", type.FullName, field.FieldKey));
                                    }
                                }
                                else
                                {
                                    // The attribute's FieldType decides whether the string path
                                    // applies; non-string values such as Status are added boxed
                                    // and unchanged.
                                    if (field.FieldType.Equals(typeof(string)))
                                    {
                                        var s = value as string;
                                        if (field.NeedRegExp && !Regex.IsMatch(s, field.FieldRegExp))
                                        {
                                            throw new Exception(string.Format("Service Response [{0}] parameter [{1}] value not match regular expressions [{2}]", type.FullName, field.FieldKey, field.FieldRegExp));
                                        }
                                        // The decoded text is written back, so after this read the
                                        // property itself holds the decoded value.
                                        if (field.NeedUrlDecode)
                                        {
                                            s = HttpUtility.UrlDecode(s);
                                            prop.SetValue(this, s, null);
                                        }
                                        result.Add(field.FieldKey, s);
                                        continue;
                                    }
                                    result.Add(field.FieldKey, value);
                                }
                            }
                        }
                        else if (attr is MireVoResponseListFieldAttribute)
                        {
                            var field = attr as MireVoResponseListFieldAttribute;
                            var value = prop.GetValue(this, null);
                            if (!field.SkipOutput)
                            {
                                if (value == null)
                                {
                                    if (field.AllowNull)
                                    {
                                        result.Add(field.FieldKey, null);
                                        continue;
                                    }
                                    else
                                    {
                                        throw new NullReferenceException(string.Format("Service Response [{0}] field [{1}] could not be null", type.FullName, field.FieldKey));
                                    }
                                }
                                else
                                {
                                    // A list is added as the collection object itself, without
                                    // decoding its items; GlobalExtension.InitFields performs that
                                    // pass.
                                    result.Add(field.FieldKey, value);
                                }
                            }

                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Hook called at the start of every Fields read; it does nothing by default.
        /// </summary>
        public virtual void InitSpecialFields()
        {
        }
    }
}

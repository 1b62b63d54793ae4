/*
 * Marks a property as a list field in a response. Because it extends XmlArrayAttribute,
 * XmlSerializer reads the same element name and nullability. FieldKey and AllowNull are renamed
 * views of the base ElementName and IsNullable. SkipOutput is stored only here.
 */
using System;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response
{
    /// <summary>
    /// This narrows the base usage to properties, with at most one instance per property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class MireVoResponseListFieldAttribute : XmlArrayAttribute
    {
        private bool skipOutput = default(bool);
        /// <summary>
        /// 响应参数的字段
        /// </summary>
        public string FieldKey
        {
            get
            {
                // FieldKey has no storage of its own, so setting it changes the XML element name
                // the serializer uses.
                return base.ElementName;
            }
            set
            {
                base.ElementName = value;
            }
        }

        public bool AllowNull
        {
            get
            {
                return base.IsNullable;
            }
            set
            {
                base.IsNullable = value;
            }
        }

        public bool SkipOutput
        {
            get { return skipOutput; }
            set
            {
                skipOutput = value;
            }
        }

        /// <summary>
        /// 响应参数
        /// <param name="fieldKey">字段的名字</param>
        /// <param name="allowNull">是否容许字段的value为空</param>
        /// <param name="skipOutput">是否从最终输出中隐藏(不检查该字段)</param>
        /// </summary>
        public MireVoResponseListFieldAttribute(string fieldKey, bool allowNull = false, bool skipOutput = false)
        {
            FieldKey = fieldKey;
            AllowNull = allowNull;
            // With the defaults, a list field is not nullable and is not skipped.
            SkipOutput = skipOutput;
        }
    }
}

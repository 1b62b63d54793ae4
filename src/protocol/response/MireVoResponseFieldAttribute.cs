using System;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response
{
    /// <summary>
    /// 服务响应的字段属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class MireVoResponseFieldAttribute : XmlElementAttribute
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fieldKey"></param>
        /// <param name="fieldType"></param>
        /// <param name="allowNull"></param>
        /// <param name="needRegExp"></param>
        /// <param name="fieldRegExp"></param>
        /// <param name="isMD5"></param>
        /// <param name="needUrlEncode"></param>
        /// <param name="skipOutput"></param>
        public MireVoResponseFieldAttribute(string fieldKey, Type fieldType, bool allowNull = false, bool needRegExp = false, string fieldRegExp = "", bool isMD5 = false, bool needUrlEncode = false, bool skipOutput = false)
        {
            // FieldKey, FieldType and AllowNull write through to the base XmlElementAttribute, so
            // the same values also control XML serialization.
            this.FieldKey = fieldKey;
            this.FieldType = fieldType;
            this.AllowNull = allowNull;
            this.NeedRegExp = needRegExp;
            this.FieldRegExp = fieldRegExp;
            this.IsMD5 = isMD5;
            // The constructor argument is named needUrlEncode but sets NeedUrlDecode; responses
            // only ever decode.
            this.NeedUrlDecode = needUrlEncode;
            this.SkipOutput = skipOutput;
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public string FieldKey
        {
            get
            {
                // Backed by ElementName, so the field key is also the XML element name the
                // serializer reads.
                return this.ElementName;
            }
            set
            {
                this.ElementName = value;
            }
        }
        /// <summary>
        /// 字段类型
        /// </summary>
        public Type FieldType
        {
            get
            {
                // Backed by XmlElementAttribute.Type, which the serializer uses as the element's
                // type.
                return this.Type;
            }
            set
            {
                this.Type = value;
            }
        }
        /// <summary>
        /// API服务进行请求字段赋值前字段的正则表达式字符串
        /// </summary>
        public string FieldRegExp { get; set; }
        /// <summary>
        /// 是否需要对字段进行正则表达式校验
        /// </summary>
        public bool NeedRegExp { get; set; }
        /// <summary>
        /// 是否允许请求字段为空
        /// </summary>
        public bool AllowNull
        {
            get
            {
                // Backed by IsNullable, which also affects how the serializer treats nil elements.
                return this.IsNullable;
            }
            set
            {
                this.IsNullable = value;
            }
        }
        /// <summary>
        /// 是否为MD5加密
        /// </summary>
        public bool IsMD5 { get; set; }
        /// <summary>
        /// 是否需要URLEncode解密
        /// </summary>
        public bool NeedUrlDecode { get; set; }
        /// <summary>
        /// 是否需要略过对API的处理
        /// </summary>
        public bool SkipOutput { get; set; }
        /// <summary>
        /// 是否需要转换类型 写入到响应属性中
        /// </summary>
        public bool NeedTypeConvert { get; set; }
        /// <summary>
        /// 需要转换的类型  写入到响应属性中
        /// </summary>
        public Type TargetType { get; set; }
    }
}

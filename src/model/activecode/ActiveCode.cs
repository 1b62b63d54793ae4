/*
 * Holds one activation-code record, whether claimed, used or queried. Every value is stored as a
 * raw string mapped to a response key by MireVoResponseField, and the class serialises to XML
 * under the root "activelist". The typed views CodeType, CodeStatus and ActiveDate parse those
 * strings on each read and write formatted strings on set. They are XmlIgnore'd, so only the
 * string forms serialise. CodeTypeInfo and CodeStatusInfo use reflection to find the descriptive
 * attribute on the enum constant that matches the current value. ConvertQueryResponse builds an
 * instance from a field dictionary by going through the typed setters.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex.desktop.fenxiao.service.model.activecode {
    ///<summary>
    /// 激活码领取的记录详细信息（用于发货或查询）
    ///</summary>
    [Serializable, XmlRoot("activelist")]
    public class ActiveCode {
        private string _codeString;
        [MireVoResponseField("activecode", typeof(string))]
        public string CodeString {
            get { return _codeString; }
            set { _codeString = value; }
        }
        /// <summary>
        /// 激活码的类型
        /// </summary>
        private string _codeTypeString;
        [MireVoResponseField("codetype", typeof(string))]
        public string CodeTypeString {
            get { return _codeTypeString; }
            set { _codeTypeString = value; }
        }
        /// <summary>
        /// 激活码的类型
        /// </summary>
        [XmlIgnore]
        public ActiveCodeType CodeType {
            get {
                ActiveCodeType codeType = ActiveCodeType.UNKNOWN;
                // The raw string is not trimmed here, so " 1" falls to UNKNOWN, and a null string
                // also reaches the default branch.
                switch (this.CodeTypeString) {
                    case "1":
                        codeType = ActiveCodeType.SALE;
                        break;
                    case "2":
                        codeType = ActiveCodeType.SUPPLIY;
                        break;
                    default:
                        break;
                }
                return codeType;
            }
            // Stores the enum's underlying integer as text. The getter recognises only "1" and
            // "2", so any other value reads back as UNKNOWN.
            set { this.CodeTypeString = ((int)value).ToString(); }
        }
        /// <summary>
        /// 激活码的状态
        /// </summary>
        private string _codeStatusString;
        [MireVoResponseField("codestatus", typeof(string), AllowNull = true)]
        public string CodeStatusString {
            get { return _codeStatusString; }
            set { _codeStatusString = value; }
        }
        /// <summary>
        /// 激活码的状态
        /// </summary>
        [XmlIgnore]
        public ActiveCodeStatus CodeStatus {
            get {
                ActiveCodeStatus codeStatus = ActiveCodeStatus.UNKNOWN;
                // Null becomes empty and whitespace is trimmed, so " 1 " reads as USED and null
                // reads as UNKNOWN.
                switch ((this.CodeStatusString ?? string.Empty).Trim()) {
                    case "0":
                        codeStatus = ActiveCodeStatus.FRESH;
                        break;
                    case "1":
                        codeStatus = ActiveCodeStatus.USED;
                        break;
                    default:
                        break;
                }
                return codeStatus;
            }
            // Writes the numeric enum value, and the getter maps back only "0" and "1"; anything
            // else later reads as UNKNOWN.
            set { this.CodeStatusString = ((int)value).ToString(); }
        }
        /// <summary>
        /// 使用激活码用户ID
        /// </summary>
        private string _activeUser;
        [MireVoResponseField("usemember", typeof(string), AllowNull = true)]
        public string ActiveUser {
            get { return _activeUser; }
            set { _activeUser = value; }
        }
        /// <summary>
        /// 激活码的启用时间
        /// </summary>
        private string _activeDateString;
        [MireVoResponseField("usetime", typeof(string), AllowNull = true)]
        public string ActiveDateString {
            get { return _activeDateString; }
            set { _activeDateString = value; }
        }
        /// <summary>
        /// 激活码的启用时间
        /// </summary>
        [XmlIgnore]
        public DateTime ActiveDate {
            // A null or unparseable string yields DateTime.MinValue rather than throwing. Parsing
            // uses the current culture.
            get { DateTime _activeDate; return DateTime.TryParse(this.ActiveDateString, out _activeDate) ? _activeDate : DateTime.MinValue; }
            // Stored in a fixed 24-hour "yyyy-MM-dd HH:mm:ss" text form, which the getter parses
            // back.
            set { this.ActiveDateString = value.ToString("yyyy-MM-dd HH:mm:ss"); }
        }
        ///<summary>
        /// 获取激活码类型的信息
        ///</summary>
        ///<returns></returns>
        [XmlIgnore]
        public ActiveCodeTypeAttribute CodeTypeInfo {
            get {
                Type enumType = this.CodeType.GetType();
                //遍历枚举的所有字段信息
                foreach (System.Reflection.FieldInfo fieldInfo in enumType.GetFields()) {
                    // Type.GetFields also returns the enum's instance value field, whose value is
                    // the underlying integer. That never equals the boxed enum, so only named
                    // constants equal to the current value get past this check.
                    if (!fieldInfo.GetValue(this.CodeType).Equals(this.CodeType))
                        continue;
                    foreach (Attribute attribute in Attribute.GetCustomAttributes(fieldInfo)) {
                        if (attribute is ActiveCodeTypeAttribute) {
                            return attribute as ActiveCodeTypeAttribute;
                        }
                    }
                }
                // Null when no constant equal to the value carries an ActiveCodeTypeAttribute, for
                // example when that constant has no attribute.
                return null;
            }
        }
        /// <summary>
        /// 获取激活码状态的信息
        /// </summary>
        /// <returns></returns>
        [XmlIgnore]
        public ActiveCodeStatusAttribute CodeStatusInfo {
            get {
                Type enumType = this.CodeStatus.GetType();
                //遍历枚举的所有字段信息
                foreach (System.Reflection.FieldInfo fieldInfo in enumType.GetFields()) {
                    // Same filter as for the type: only static constants whose value equals the
                    // current status are inspected for an ActiveCodeStatusAttribute.
                    if (!fieldInfo.GetValue(this.CodeStatus).Equals(this.CodeStatus))
                        continue;
                    foreach (Attribute attribute in Attribute.GetCustomAttributes(fieldInfo)) {
                        if (attribute is ActiveCodeStatusAttribute) {
                            return attribute as ActiveCodeStatusAttribute;
                        }
                    }
                }
                // Null when no matching constant carries the attribute; callers must handle a
                // missing description.
                return null;
            }
        }

        ///<summary>
        /// 转化成为激活码信息
        ///</summary>
        ///<param name="queryResponse"></param>
        ///<returns></returns>
        public static ActiveCode ConvertQueryResponse(IDictionary<string, object> queryResponse) {
            // The casts unbox, so each stored value must already have the target type (or the
            // enum's underlying integer for the two enums); a string stored there throws
            // InvalidCastException. The typed setters then convert the values back into the string
            // fields.
            return new ActiveCode() {
                CodeString = queryResponse.GetValueOrDefault("activecode", string.Empty) as string,
                CodeType = (ActiveCodeType)queryResponse.GetValueOrDefault("codetype", ActiveCodeType.UNKNOWN),
                CodeStatus = (ActiveCodeStatus)queryResponse.GetValueOrDefault("codestatus", ActiveCodeStatus.UNKNOWN),
                ActiveUser = queryResponse.GetValueOrDefault("usemember", string.Empty) as string,
                ActiveDate = (DateTime)queryResponse.GetValueOrDefault("usetime", DateTime.MinValue)
            };
        }
    }
}

/*
 * Describes how one request property maps to a protocol parameter: its key, optional alias,
 * expected type, length range, format string, regex, null policy, and MD5 and URL-encoding flags.
 * The twelve-argument constructor sets all of these, and the shorter overload forwards to it with
 * an empty description. ApplyParam, NeedRegExp and AliasApply are recomputed from the stored
 * values on each read. Description renders the main values as one multi-line text.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class MireVoRequestParameterAttribute : Attribute
    {
        private string paramKey;
        public string ParamKey
        {
            get { return paramKey; }
            set { paramKey = value; }
        }

        private string _paramDesc;
        public string ParamDesc
        {
            get { return _paramDesc; }
            set { _paramDesc = value; }
        }

        public string Description
        {
            get
            {
                // Each value sits on its own CRLF-separated line. ParamType.FullName throws
                // NullReferenceException when ParamType is null. AllowNull, NeedUrlEncode,
                // DefaultValue and ExtendMD5 are not included.
                return string.Format("\r\n参数键:{0}\r\n参数键别名:{1}\r\n参数说明:{2}\r\n参数类型:{3}\r\n最大长度:{4}\r\n最小长度:{5}\r\n是否MD5:{6}\r\n格式验证模式:{7}\r\n格式验证说明:{8}\r\n文本化格式:{9}\r\n",
                    this.ParamKey, this.ParamAlias, this.ParamDesc, this.ParamType.FullName, this.ParamMaxLength, this.ParamMinLength, this.IsMD5, this.ParamRegExp, this.ParamRegDesc, this.ParamFormat);
            }
        }

        
        private Type paramType;
        public Type ParamType
        {
            get { return paramType; }
            set { paramType = value; }
        }

        private int _paramMaxLength;
        public int ParamMaxLength
        {
            get { return _paramMaxLength; }
            set { _paramMaxLength = value; }
        }

        private int paramMinLength;
        public int ParamMinLength
        {
            get { return paramMinLength; }
            set { paramMinLength = value; }
        }

        private string paramFormat;
        public string ParamFormat
        {
            get { return paramFormat; }
            set { paramFormat = value; }
        }

        private string paramRegExp;
        public string ParamRegExp
        {
            get { return paramRegExp; }
            set { paramRegExp = value; }
        }

        private string paramRegDesc;
        public string ParamRegDesc
        {
            get { return paramRegDesc; }
            set { paramRegDesc = value; }
        }

        public bool NeedRegExp
        {
            // A null or empty pattern both mean no regex check, so the constructor's default of ""
            // gives false.
            get { return !string.IsNullOrEmpty(this.ParamRegExp); }
        }

        private bool allowNull;
        public bool AllowNull
        {
            get { return allowNull; }
            set { allowNull = value; }
        }

        private bool isMD5;
        public bool IsMD5
        {
            get { return isMD5; }
            set { isMD5 = value; }
        }

        private bool needUrlEncode;
        public bool NeedUrlEncode
        {
            get { return needUrlEncode; }
            set { needUrlEncode = value; }
        }

        public bool AliasApply
        {
            // A null or empty alias both give false, so the constructor's default of "" keeps the
            // plain key.
            get { return !string.IsNullOrEmpty(this.ParamAlias); }
        }

        private string paramAlias;
        public string ParamAlias
        {
            get { return paramAlias; }
            set { paramAlias = value; }
        }

        public string ApplyParam
        {
            get
            {
                // For example, key userid with alias "" yields userid, while the same key with
                // alias uid yields uid.
                return AliasApply ? this.ParamAlias : this.ParamKey;
            }
        }

        /// <summary>
        /// 最小长度（同 ParamMinLength）
        /// </summary>
        public int FieldMinLength
        {
            // FieldMinLength and FieldMaxLength read and write the same fields as ParamMinLength
            // and ParamMaxLength, so the two names can never disagree.
            get { return ParamMinLength; }
            set { ParamMinLength = value; }
        }

        /// <summary>
        /// 最大长度（同 ParamMaxLength）
        /// </summary>
        public int FieldMaxLength
        {
            get { return ParamMaxLength; }
            set { ParamMaxLength = value; }
        }

        /// <summary>
        /// Neither constructor sets DefaultValue or ExtendMD5; they are filled only through
        /// named-property syntax and otherwise stay null and false.
        /// </summary>
        public string DefaultValue { get; set; }

        public bool ExtendMD5 { get; set; }

        /// <summary>
        /// 只给出键与类型，长度以命名参数 minLength / maxLength 或 FieldMinLength / FieldMaxLength 设定
        /// </summary>
        public MireVoRequestParameterAttribute(string paramKey, Type paramType, int minLength = 0, int maxLength = 0)
            : this(paramKey, paramType, minLength, maxLength, "")
        {
        }

        /// <summary>
        /// Here both lengths are required, unlike the shorter overload. The format default "{0}"
        /// used as a composite format reproduces the value unchanged. The alias defaults to empty,
        /// so ApplyParam falls back to the key.
        /// </summary>
        public MireVoRequestParameterAttribute(string paramKey, Type paramType, int paramMinLength,int paramMaxLength,string paramDesc = "", string paramFormat = "{0}", bool allowNull = false, string paramRegExp = "", string paramRegDesc = "", bool isMD5 = false, bool needUrlEncode = false, string alias = "")
        {
            this.ParamKey = paramKey;
            this.ParamType = paramType;
            this.ParamMaxLength = paramMaxLength;
            this.ParamMinLength = paramMinLength;
            this.ParamDesc = paramDesc;
            this.ParamFormat = paramFormat;
            this.AllowNull = allowNull;
            this.ParamRegExp = paramRegExp;
            this.ParamRegDesc = paramRegDesc;
            this.IsMD5 = isMD5;
            this.NeedUrlEncode = needUrlEncode;
            // The alias is stored in ParamAlias; leaving it empty keeps AliasApply false.
            this.ParamAlias = alias;
        }
    }
}

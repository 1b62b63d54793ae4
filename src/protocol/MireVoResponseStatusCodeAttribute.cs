/*
 * An attribute that can be placed once on each field to attach a status code, its description, and
 * whether that code counts as an error. The constructor sets these three values and leaves
 * TokenReset false.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol
{
    /// <summary>
    /// 积呗请求状态码属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class MireVoResponseStatusCodeAttribute : Attribute
    {
        public MireVoResponseStatusCodeAttribute(bool isError, int statusCode, string description)
            : base()
        {
            this.IsError = isError;
            this.StatusCode = statusCode;
            this.Description = description;
            // TokenReset is not a constructor argument, so it stays false unless the attribute
            // usage gives it as a named argument, such as TokenReset = true.
            this.TokenReset = false;
        }

        /// <summary>
        /// 指示此错误码是否为错误表示
        /// </summary>
        private bool _IsError;

        /// <summary>
        /// 指示此错误码是否为错误表示
        /// </summary>
        public bool IsError
        {
            get { return _IsError; }
            set { _IsError = value; }
        }

        /// <summary>
        /// 错误码描述
        /// </summary>
        private string _Description;

        /// <summary>
        /// 错误码描述
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// 错误码
        /// </summary>
        private int _StatusCode;

        /// <summary>
        /// 错误码
        /// </summary>
        public int StatusCode
        {
            get { return _StatusCode; }
            set { _StatusCode = value; }
        }

        /// <summary>
        /// 指示是否重置Token
        /// </summary>
        private bool _TokenReset;

        /// <summary>
        /// 指示是否重置Token
        /// </summary>
        public bool TokenReset
        {
            get { return _TokenReset; }
            set { _TokenReset = value; }
        }
    }
}

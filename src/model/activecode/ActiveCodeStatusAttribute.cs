/*
 * Marks an enum field, at most once, with a numeric status code and a description, both given
 * positionally to the constructor. ActiveCode.CodeStatusInfo reads it back through reflection to
 * describe the current activation-code status.
 */
using System;


namespace cn.fennonex.desktop.fenxiao.service.model.activecode {
    /// <summary>
    /// activecode使用过的状态属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ActiveCodeStatusAttribute : Attribute {
        private string _description;
        /// <summary>
        /// 获取或设置状态的描述信息
        /// </summary>
        public string Description {
            get { return _description; }
            set { _description = value; }
        }

        private int _statusCode;
        /// <summary>
        /// 获取或设置状态码
        /// </summary>
        public int StatusCode {
            get { return _statusCode; }
            set { _statusCode = value; }
        }

        /// <summary>
        /// Both values are set through the public properties, so they can also be changed after
        /// construction.
        /// </summary>
        public ActiveCodeStatusAttribute(int statusCode,string description) {
            this.StatusCode = statusCode;
            this.Description = description;
        }
    }
}

/*
 * Reports a request parameter that failed its checks. It bundles the request object, the offending
 * value and the attribute metadata of both the request and the parameter, so a handler can tell
 * which field broke and why. The description is passed to the base Exception as its message and is
 * also kept in its own property, and an inner exception can be chained.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request
{
    /// <summary>
    /// 参数不合法异常
    /// </summary>
    /// <history>
    /// 09-01-08 创建
    /// </history>
    public class MireVoRequestParameterInvalidException:Exception
    {
        #region 属性
        /// <summary>
        /// 请求类型
        /// </summary>
        public Object Request { get; private set; }
        /// <summary>
        /// 请求元信息
        /// </summary>
        public MireVoRequestAttribute RequestInfomation { get; private set; }
        /// <summary>
        /// 参数元信息
        /// </summary>
        public MireVoRequestParameterAttribute ParameterInformation { get; private set; }
        /// <summary>
        /// 附加描述
        /// </summary>
        public String Description { get; private set; }
        /// <summary>
        /// 不合法的参数
        /// </summary>
        public Object Parameter { get; private set; }
        #endregion
        #region 方法
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <history>
        /// 09-01-08 创建
        /// </history>
        /// <param name="request">请求类型</param>
        /// <param name="parameter">不合法参数</param>
        /// <param name="requestInformation">请求元信息</param>
        /// <param name="parameterInformation">参数元信息</param>
        /// <param name="description">附加描述</param>
        /// <param name="innerException">内部异常</param>
        public MireVoRequestParameterInvalidException(
                                Object request,
                                Object parameter,
                                MireVoRequestAttribute requestInformation,
                                MireVoRequestParameterAttribute parameterInformation,
                                String description = "",
                                Exception innerException = null
                                    ):base(description,innerException)
        {
            // Each argument is stored as given, with no null checks, so any of these properties
            // may be null when a caller omits it.
            this.Request = request;
            this.Parameter = parameter;
            this.RequestInfomation = requestInformation;
            this.ParameterInformation = parameterInformation;
            // Defaults to an empty string when the caller passes no description.
            this.Description = description;
        }
        #endregion
    }
}

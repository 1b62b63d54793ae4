/*
 * Base for service requests. Subclasses name their service with a class-level
 * MireVoRequestAttribute and declare parameters as properties marked with
 * MireVoRequestParameterAttribute. AutoApply can fill those properties from a loose key/value map,
 * and Parameters turns them into a validated, formatted form on every read. Execute validates,
 * builds the URL from configuration and the service name, posts that form, and parses the XML
 * reply into T. It returns null when the post or the parse fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Security;
using System.Web;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using System.Diagnostics;
using cn.fennonex.desktop.fenxiao.service.utils;
using cn.fennonex.desktop.fenxiao.service.protocol.parser;
using System.Reflection;
using System.Text.RegularExpressions;
using cn.fennonex.desktop.fenxiao.service.utils.config;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request
{
    /// <summary>
    /// 抽象请求处理
    /// </summary>
    public abstract class MireVoRequest<T, U> where T : MireVoResponse<U>, new()
    {
        /// <summary>
        /// Cache behind Parameters. It is cleared and refilled on each read, so a reference kept
        /// from an earlier read changes when Parameters is read again.
        /// </summary>
        private Dictionary<string, string> _Parameters;
        /// <summary>
        /// Filled lazily by RequestInformation. It stays null, and is searched again on each read,
        /// when the class has no MireVoRequestAttribute.
        /// </summary>
        private MireVoRequestAttribute _RequestInformation;


        /// <summary>
        /// Binds each property through its first MireVoRequestParameterAttribute, matching
        /// ApplyParam against the map's keys; properties with no matching key are left untouched.
        /// The stored object must fit the property type: an int supplied for a string property
        /// makes SetValue throw, and that is rethrown with the original as inner exception.
        /// </summary>
        public void AutoApply(IDictionary<string, object> parameters)
        {
            var type = this.GetType();
            foreach (var prop in type.GetProperties())
            {
                foreach (var attr in Attribute.GetCustomAttributes(prop))
                {
                    if (attr is MireVoRequestParameterAttribute)
                    {
                        var field = attr as MireVoRequestParameterAttribute;
                        if (parameters.ContainsKey(field.ApplyParam))
                        {
                            try
                            {
                                prop.SetValue(this, parameters[field.ApplyParam], null);
                            }
                            catch (Exception ex)
                            {
                                throw new MireVoRequestParameterInvalidException(this, parameters[field.ApplyParam], this.RequestInformation, field, string.Format("为请求{0}绑定参数{1}失败，错误信息{2}", this.RequestInformation.ServiceDescription, field.Description, ex.Message), ex);
                            }
                        }
                        // Only a property's first parameter attribute is considered, whether or
                        // not a value was applied.
                        break;
                    }
                }

            }
        }


        /// <summary>
        /// 获取初始化的JieBeiResponse对象
        /// </summary>
        /// <returns></returns>
        public T Execute(IConfigUtils configUtils)
        {
            // Validate and the ServiceName reads on the next lines run outside the try. The base
            // Validate builds Parameters, so invalid parameters or a missing service attribute
            // escape as exceptions here instead of becoming a null result.
            this.Validate();
            var webUtils = new MireVoWebUtils();
            var url = this.GetServiceUrl(configUtils);
            Debug.WriteLine(string.Format("{0} request message to {1}", this.ServiceName, url));
            try
            {
                // Parameters is built again for the post. From here on, any failure in the post or
                // in MireVoXmlParser is only logged, and Execute returns default(T), which is null
                // for this reference type.
                var resp = webUtils.DoPost(url, this.Parameters);
                Debug.WriteLine(string.Format("Request message to {0} get response {1}", url, resp));
                var parser = new MireVoXmlParser<T, U>();
                return parser.Parse(resp);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(string.Format("Error create Object {0} from XML with error{1}", typeof(T), ex.StackTrace));
                return default(T);
            }
        }

        /// <summary>
        /// 获取服务的URL
        /// </summary>
        /// <returns></returns>
        public string GetServiceUrl(IConfigUtils configUtils)
        {
            // Joins the configured base with the path that configuration gives for ServiceName.
            // For example, a base of x and a path of y give x/y.
            return string.Format("{0}/{1}", configUtils.BASEURL, configUtils.SERVICEURL(this.ServiceName));
        }
        /// <summary>
        /// 验证字段是否合符要求
        /// </summary>
        public virtual void Validate()
        {
            // Reading Count builds Parameters in full, so overrides that call this base run every
            // per-parameter check before Execute posts.
            Debug.WriteLine(string.Format("Validate {0} parameters of {1}", this.Parameters.Count, this.GetType().FullName));
        }

        public string ServiceName
        {
            get
            {
                // Looks up the concrete class's first MireVoRequestAttribute on every read, with
                // no caching.
                Type type = this.GetType();
                foreach (var field in Attribute.GetCustomAttributes(type))
                {
                    if (field is MireVoRequestAttribute)
                    {
                        return (field as MireVoRequestAttribute).ServiceName;
                    }
                }
                // A request class without MireVoRequestAttribute cannot be executed.
                throw new TypeLoadException(string.Format("Service Request [{0}] required attribute -- MireVoRequestAttribute", type.FullName));
            }
        }

        /// <summary>
        /// 请求的参数列表
        /// </summary>
        public Dictionary<string, string> Parameters
        {
            get
            {
                if (this._Parameters == null)
                {
                    this._Parameters = new Dictionary<string, string>();
                }
                // The form is rebuilt from the current property values on each read.
                this._Parameters.Clear();
                Type type = this.GetType(); 
                foreach (var prop in type.GetProperties())
                {
                    foreach (var attr in Attribute.GetCustomAttributes(prop))
                    {
                        if (attr is MireVoRequestParameterAttribute)
                        {
                            var field = attr as MireVoRequestParameterAttribute;
                            var value = prop.GetValue(this, null);
                            try
                            {
                                if (value == null)
                                {
                                    // A null value with AllowNull leaves the key out entirely; no
                                    // empty entry is sent.
                                    if (field.AllowNull)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        throw new Exception("请求参数不可以为空");
                                    }
                                }

                                // When two properties share a ParamKey, AliasApply on the later
                                // one replaces the earlier value; otherwise the first stays. Which
                                // one comes later follows reflection's property order, which is
                                // not guaranteed.
                                if (this._Parameters.ContainsKey(field.ParamKey))
                                {
                                    if (field.AliasApply)
                                        this._Parameters.Remove(field.ParamKey);
                                    else break;
                                }
                                // ParamFormat is a composite format applied to the raw value; for
                                // example, {0:F2} turns 3.5 into "3.50". The length and regex
                                // checks below see this text, before any encoding.
                                string val = string.Format(field.ParamFormat, value);
                                if (val.Length < field.ParamMinLength || val.Length > field.ParamMaxLength)
                                {
                                    throw new Exception("请求参数长度不符要求");
                                }
                                if (field.NeedRegExp && !Regex.IsMatch(val, field.ParamRegExp))
                                {
                                    throw new Exception("请求参数格式不符合要求");
                                }
                                if (field.IsMD5)
                                {
                                    // The uppercase MD5 hex digest has 32 characters, and the 16
                                    // starting at index 8 are kept. A hashed value is added
                                    // without URL encoding.
                                    _Parameters.Add(field.ParamKey, FormsAuthentication.HashPasswordForStoringInConfigFile(val, "MD5").ToUpper().Substring(8, 16));
                                    break;
                                }
                                if (field.NeedUrlEncode)
                                {
                                    val = HttpUtility.UrlEncode(val);
                                }
                                _Parameters.Add(field.ParamKey, val);
                            }
                            catch (Exception ex)
                            {
                                // Null, format, length and regex failures above are all rethrown
                                // with the service and parameter descriptions and the offending
                                // value.
                                throw new MireVoRequestParameterInvalidException(this, value, this.RequestInformation, field, string.Format("操作请求{0}的参数{1}失败，错误信息{2}", this.RequestInformation.ServiceDescription, field.Description, ex.Message), ex);
                            }

                            break;
                        }
                    }
                }
                return this._Parameters;
            }
        }

        /// <summary>
        /// 当前服务的接口信息
        /// </summary>
        public MireVoRequestAttribute RequestInformation
        {
            get
            {
                if (this._RequestInformation == null)
                {
                    Type t = this.GetType();
                    foreach (var field in Attribute.GetCustomAttributes(t))
                    {
                        if (field is MireVoRequestAttribute)
                        {
                            // Assigned for each match with no break, so the last
                            // MireVoRequestAttribute found is kept, while ServiceName returns the
                            // first.
                            this._RequestInformation = field as MireVoRequestAttribute;
                        }
                    }
                }
                return this._RequestInformation;
            }
        }
    }
}

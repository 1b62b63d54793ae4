/*
 * Marks a request class with a service name and a description; the request classes here use a
 * dotted service name and a short text. Only one may be applied per class, and the constructor
 * fills both values into plain settable properties.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class MireVoRequestAttribute : Attribute
    {
        private string serviceName;
        public string ServiceName
        {
            get { return serviceName; }
            set { serviceName = value; }
        }
        
        private string serviceDescription;
        public string ServiceDescription
        {
            get { return serviceDescription; }
            set { serviceDescription = value; }
        }

        public MireVoRequestAttribute(string serviceName, string serviceDescription)
        {
            this.ServiceName = serviceName;
            this.ServiceDescription = serviceDescription;
        }
    }
}

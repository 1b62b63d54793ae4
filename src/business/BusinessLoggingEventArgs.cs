/*
 * Carries one log entry, made of a tag, a timestamp and a text, as EventArgs so it can be passed
 * to an event handler. Each value can be set through the constructor or later through its
 * property.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.business
{
    public class BusinessLoggingEventArgs : EventArgs
    {
        private String tag;
        private DateTime dateTime;
        private String content;

        public String Content
        {
            get { return content; }
         set { content = value; }
        }

        public DateTime Date
        {
            get { return dateTime; }
            set { dateTime = value; }
        }

        public string Tag
        {
            get { return tag; }
         set { tag = value; }
        }

        /// <summary>
        /// Leaves Tag and Content null and Date at DateTime.MinValue until they are set.
        /// </summary>
        public BusinessLoggingEventArgs()
        {
        }

        public BusinessLoggingEventArgs(string tag, DateTime date, string content)
        {
            this.Tag = tag;
            this.Date = date;
            this.Content = content;
        }
    }
}

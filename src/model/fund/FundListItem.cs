/*
 * Holds one account-statement line as read from XML. Serialized fields hold the record ID, a
 * numeric type code, amount, balance and a time string, while ignored properties derive typed
 * views from them. FundType casts the code to FundListType, FundInfo finds that enum member's
 * FundListTypeAttribute by reflection, and AddTime parses or writes the time string.
 */
using System;
using System.Xml.Serialization;
using System.Reflection;

namespace cn.fennonex.desktop.fenxiao.service.model.fund
{
    /// <summary>
    /// 账户详情流水数据模型类
    /// </summary>
    [Serializable]
    [XmlRoot("fundlist")]
    public class FundListItem
    {

        /// <summary>
        /// 订单记录ID或者平台凭据ID
        /// </summary>
        [XmlElement("sid", Type = typeof(string))]
        public String Sid { get; set; }

        /// <summary>
        /// 流水类型码
        /// </summary>
        [XmlElement("fundtype", Type = typeof(int))]
        public int FundTypeInt { get; set; }

        /// <summary>
        /// 流水类型 <see cref="FundListType"/>
        /// </summary>
        [XmlIgnore]
        public FundListType FundType
        {
            get
            {
                // Any integer casts without error, including codes no FundListType member defines;
                // for those, FundInfo returns null.
                return (FundListType)FundTypeInt;
            }
        }

        /// <summary>
        /// 获取流水类型对应的属性类  <see cref="FundListTypeAttribute"/>
        /// </summary>
        [XmlIgnore]
        public FundListTypeAttribute FundInfo
        {
            get
            {
                Type type = FundType.GetType();
                // Reflection runs on every read with no caching. A member matches when its value
                // equals FundType, and the first match that carries a FundListTypeAttribute is
                // returned.
                foreach (FieldInfo f in type.GetFields())
                {
                    if (f.GetValue(FundType).Equals(FundType))
                    {
                        Attribute[] attrs = Attribute.GetCustomAttributes(f);
                        foreach (object o in attrs)
                        {
                            if (o is FundListTypeAttribute)
                            {
                                return o as FundListTypeAttribute;
                            }
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// 金额
        /// </summary>
        [XmlElement("amount", Type = typeof(double))]
        public double Amount { get; set; }

        /// <summary>
        /// 添加时间为字符串型
        /// </summary>
        [XmlElement("addtime", Type = typeof(string))]
        public String AddTimeString { get; set; }

        /// <summary>
        /// 添加时间 <see cref="DateTime"/>
        /// </summary>
        [XmlIgnore]
        public DateTime AddTime
        {
            get
            {
                DateTime time;
                // A null or unparseable string gives DateTime.MinValue instead of throwing;
                // parsing follows the current culture.
                return DateTime.TryParse(AddTimeString, out time) ? time : DateTime.MinValue;
            }
            set
            {
                // Writes with second precision, so fractions of a second set here are lost on the
                // next read.
                AddTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// 余额
        /// </summary>
        [XmlElement("balance", Type = typeof(double))]
        public double Balance { get; set; }
    }
}

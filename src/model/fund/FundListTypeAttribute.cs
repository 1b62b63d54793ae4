/*
 * Marks a single field with a numeric type code and a text description, both given to the
 * constructor and exposed as properties.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.model.fund {
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
	public class FundListTypeAttribute : Attribute {
		public string Description { get; set; }

		public int TypeCode { get; set; }

		public FundListTypeAttribute(int typeCode, string description) : base() {
			this.TypeCode = typeCode;
			this.Description = description;
		}
	}
}

/*
 * Holds one order row of a list response, with each property tied to a response key by a
 * MireVoResponseField attribute. The postway, addtime, dgtime and tradtime keys are each mapped
 * twice: a raw string property flagged SkipOutput, and a typed property with no storage of its own
 * that parses that string when read and rewrites it when assigned, so the pair cannot drift apart.
 * XML serialization skips the typed properties and carries the raw strings. ConvertQueryResponse
 * fills an instance from a key-value dictionary, sending the typed values through those same
 * setters.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex.desktop.fenxiao.service.model.trade {
	[Serializable]
	[XmlRoot(ElementName = "oderlist")]
	public class TradeItem : IMireVoResponseListFieldItem {
		/// <summary>
		/// Not tied to any response key and excluded from XML, so it exists only on the in-memory
		/// object.
		/// </summary>
		[XmlIgnore]
		public bool IsSelected { get; set; }

		[MireVoResponseField("orderid", typeof(string), false, false, "", false, false, false)]
		public string Orderid { get; set; }

		[MireVoResponseField("seller", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
		public string Seller { get; set; }

		[MireVoResponseField("scontact", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
		public string Scontact { get; set; }

		[MireVoResponseField("title", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
		public string Title { get; set; }

		[MireVoResponseField("wid", typeof(string), false, false, "", false, false, false)]
		public string Waresid { get; set; }

		[MireVoResponseField("inprice", typeof(double), false, false, "", false, false, false)]
		public double Inprice { get; set; }

		[MireVoResponseField("num", typeof(int), false, false, "", false, false, false)]
		public int Num { get; set; }

		/// <summary>
		/// Raw text of the postway key and the only storage behind PostWay; this is the form
		/// written to XML.
		/// </summary>
		[MireVoResponseField("postway", typeof(string), false, false, "", false, false, false, SkipOutput = true)]
		public string PostWayString { get; set; }

		[MireVoResponseField("postway", typeof(int), false, false, "", false, false, false)]
		[XmlIgnore]
		public int PostWay {
			// Parses the stored text on every read: "2" gives 2, while null, empty or non-numeric
			// text throws inside the try and gives 0, so reading never throws.
			get {
				try {
					return int.Parse(this.PostWayString);
				} catch {
					return 0;
				}
			}
			set {
				// Writes through to PostWayString, so setting 3 stores "3".
				this.PostWayString = value.ToString();
			}
		}

		[MireVoResponseField("postfee", typeof(double), false, false, "", false, false, false)]
		public double Postfee { get; set; }

		[MireVoResponseField("buyer", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
		public string Buyer { get; set; }

		[MireVoResponseField("bcontact", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
		public string Bcontact { get; set; }

		/// <summary>
		/// Raw text of the addtime key; AddTime reads and writes only this string.
		/// </summary>
		[MireVoResponseField("addtime", typeof(string), false, false, "", false, false, false, SkipOutput = true)]
		public string AddTimeString { get; set; }

		[XmlIgnore]
		[MireVoResponseField("addtime", typeof(DateTime), false, false, "", false, false, false)]
		public DateTime AddTime {
			// Null or unparseable text is caught and reported as DateTime.MinValue rather than an
			// exception.
			get {
				try {
					return DateTime.Parse(this.AddTimeString);
				} catch {
					return DateTime.MinValue;
				}
			}
			set {
				// Stored to whole seconds only: a value at 12:30:45.678 is written as "...
				// 12:30:45" and reads back without the 678 milliseconds.
				this.AddTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
			}
		}

		/// <summary>
		/// Raw text behind DgTime, following the same string-plus-typed pattern as addtime.
		/// </summary>
		[MireVoResponseField("dgtime", typeof(string), false, false, "", false, false, false, SkipOutput = true)]
		public string DgTimeString { get; set; }

		[XmlIgnore]
		[MireVoResponseField("dgtime", typeof(DateTime), false, false, "", false, false, false)]
		public DateTime DgTime {
			// Same fallback as AddTime: bad or missing text reads as DateTime.MinValue.
			get {
				try {
					return DateTime.Parse(this.DgTimeString);
				} catch {
					return DateTime.MinValue;
				}
			}
			set {
				this.DgTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
			}
		}

		/// <summary>
		/// Raw text behind TradeTime, stored under the tradtime key.
		/// </summary>
		[MireVoResponseField("tradtime", typeof(string), false, false, "", false, false, false, SkipOutput = true)]
		public string TradeTimeString { get; set; }

		[XmlIgnore]
		[MireVoResponseField("tradtime", typeof(DateTime), false, false, "", false, false, false)]
		public DateTime TradeTime {
			// Same fallback as AddTime: bad or missing text reads as DateTime.MinValue.
			get {
				try {
					return DateTime.Parse(this.TradeTimeString);
				} catch {
					return DateTime.MinValue;
				}
			}
			set {
				this.TradeTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
			}
		}

		[MireVoResponseField("company_code", typeof(string), false, false, "", false, false, false)]
		public string Company_code { get; set; }

		[MireVoResponseField("out_sid", typeof(string), false, false, "", false, false, false)]
		public string Out_sid { get; set; }

		[MireVoResponseField("consignee", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
		public string Consignee { get; set; }

		[MireVoResponseField("telphone", typeof(string), false, false, "", false, false, false)]
		public string Telphone { get; set; }

		[MireVoResponseField("province", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
		public string Province { get; set; }

		[MireVoResponseField("city", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
		public string City { get; set; }

		[MireVoResponseField("address", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
		public string Address { get; set; }

		[MireVoResponseField("tid", typeof(string), false, false, "", false, false, false)]
		public string Tid { get; set; }

		[MireVoResponseField("order_status", typeof(int), false, false, "", false, false, false)]
		public int Order_status { get; set; }

		[MireVoResponseField("rfstatus", typeof(int), false, false, "", false, false, false)]
		public int Rfstatus { get; set; }

		/// <summary>
		/// Builds an item from a parsed key-value response; missing string keys become empty
		/// strings, numbers (such as TRADEGET's Int64 price) are converted, and missing dates
		/// become DateTime.MinValue.
		/// </summary>
		public static TradeItem ConvertQueryResponse(IDictionary<string, object> responseFields) {
			// Each "as string" gives null, not empty, when a present key holds a non-string value;
			// only Orderid goes through Convert.ToString, so a numeric id still becomes text. The
			// (int) and (DateTime) casts unbox, so a present key must hold exactly that boxed
			// type, and a value such as an Int64 under num throws InvalidCastException. PostWay
			// and the three times are assigned through their setters, so a missing time is stored
			// as DateTime.MinValue's formatted text and reads back as MinValue.
			return new TradeItem {
				Orderid = Convert.ToString(responseFields.GetValueOrDefault("orderid", string.Empty)),
				Title = responseFields.GetValueOrDefault("title", string.Empty) as string,
				Seller = responseFields.GetValueOrDefault("seller", string.Empty) as string,
				Scontact = responseFields.GetValueOrDefault("scontact", string.Empty) as string,
				Waresid = responseFields.GetValueOrDefault("wid", string.Empty) as string,
				Num = (int)responseFields.GetValueOrDefault("num", 0),
				Inprice = Convert.ToDouble(responseFields.GetValueOrDefault("inprice", 0)),
				PostWay = (int)responseFields.GetValueOrDefault("postway", 0),
				Postfee = Convert.ToDouble(responseFields.GetValueOrDefault("postfee", 0)),
				Order_status = (int)responseFields.GetValueOrDefault("order_status", 0),
				Rfstatus = (int)responseFields.GetValueOrDefault("rfstatus", 0),
				Buyer = responseFields.GetValueOrDefault("buyer", string.Empty) as string,
				Bcontact = responseFields.GetValueOrDefault("bcontact", string.Empty) as string,
				AddTime = (DateTime)responseFields.GetValueOrDefault("addtime", DateTime.MinValue),
				DgTime = (DateTime)responseFields.GetValueOrDefault("dgtime", DateTime.MinValue),
				TradeTime = (DateTime)responseFields.GetValueOrDefault("tradtime", DateTime.MinValue),
				Company_code = responseFields.GetValueOrDefault("company_code", string.Empty) as string,
				Out_sid = responseFields.GetValueOrDefault("out_sid", string.Empty) as string,
				Consignee = responseFields.GetValueOrDefault("consignee", string.Empty) as string,
				Telphone = responseFields.GetValueOrDefault("telphone", string.Empty) as string,
				Province = responseFields.GetValueOrDefault("province", string.Empty) as string,
				City = responseFields.GetValueOrDefault("city", string.Empty) as string,
				Address = responseFields.GetValueOrDefault("address", string.Empty) as string,
				Tid = responseFields.GetValueOrDefault("tid", string.Empty) as string
			};
		}
	}
}

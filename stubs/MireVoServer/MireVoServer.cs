// Stand-in for the distribution platform's backend (the MireVo services), not the real server.
// It serves POST /cn.fennonex.api.<name> on a loopback port and answers each service with the XML
// its response class reads, computed from in-memory state: users, tokens, items, orders, fund
// records and the verification codes it "sends". It grants no key and no paid state: level-ups,
// partner activations, code purchases and the distribution agreement are always refused, and
// top-ups answer a pay address that never credits the wallet. Money enters a wallet only through
// Credit, which only a test or a try calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Web;
using System.Xml;

namespace MireVoServer
{
    public class MireVoServer : IDisposable
    {
        class User
        {
            public string Id, Name, Password, PayPwd, TrueName, IdCard, Mobile, Email, Company, Token;
            public string TaobaoName = "", TbSession = "", PaipaiName = "";
            public int Level = 1, TbCount, PpCount;
            public double Money;
            public DateTime AddTime = DateTime.Now, LastTime = DateTime.Now;
            public Dictionary<int, string> VCodes = new Dictionary<int, string>();
        }

        class Order
        {
            public int Id;
            public User Buyer, Seller;
            public Dictionary<string, string> Item;
            public string Tid = "", Bcontact, Receiver, Mobile, State, City, Address, OutSid = "", CompanyCode = "";
            public double Price, PostFee;
            public int Num, PostWay, Status = 1, RefundStatus;
            public DateTime AddTime = DateTime.Now, DgTime = DateTime.Now, TradeTime = DateTime.MinValue;
            public double Total { get { return Price * Num + PostFee; } }
        }

        class Fund
        {
            public string Sid, UserId;
            public int Type;
            public double Amount, Balance;
            public DateTime Time = DateTime.Now;
        }

        class Notice
        {
            public string Content, Url;
            public bool HighLight;
        }

        class Reply : Exception
        {
            public int Status;
            public Reply(int status) { Status = status; }
        }

        static readonly string[] Encoded = { "username", "truename", "title", "desc", "color", "size", "owner", "brand", "province", "city", "scontact", "temp_name" };
        static readonly string[] ItemKeys = { "title", "inprice", "outprice", "num", "desc", "cid", "image", "province", "city", "post_fee", "color", "size", "tb_cid", "impprops", "saleprops", "scontact", "subclass", "post_type", "temp_name", "temp_type" };

        readonly object sync = new object();
        readonly List<User> users = new List<User>();
        readonly List<Dictionary<string, string>> items = new List<Dictionary<string, string>>();
        readonly List<Order> orders = new List<Order>();
        readonly List<Fund> funds = new List<Fund>();
        readonly List<Notice> notices = new List<Notice>();
        readonly Random random = new Random();
        int nextId = 1000, nextOrder = 10000;
        HttpListener listener;

        /// <summary>(recipient, code) of every verification code sent, as the user would read it.</summary>
        public List<KeyValuePair<string, string>> Outbox { get; private set; }
        public string BaseUrl { get; private set; }

        public MireVoServer()
        {
            Outbox = new List<KeyValuePair<string, string>>();
        }

        public void Start(int port)
        {
            BaseUrl = "http://127.0.0.1:" + port;
            listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl + "/");
            listener.Start();
            listener.BeginGetContext(OnContext, null);
        }

        public void Dispose()
        {
            if (listener != null) listener.Close();
        }

        /// <summary>Records a completed deposit into the user's wallet.</summary>
        public void Credit(string userid, double amount)
        {
            lock (sync)
            {
                var user = users.First(u => u.Id == userid);
                user.Money += amount;
                AddFund(user, 1, amount);
            }
        }

        /// <summary>Posts a notice, as the platform's operator would.</summary>
        public void PostNotice(string content, string url, bool highLight)
        {
            lock (sync) notices.Add(new Notice { Content = content, Url = url, HighLight = highLight });
        }

        void OnContext(IAsyncResult ar)
        {
            HttpListenerContext ctx;
            try
            {
                ctx = listener.EndGetContext(ar);
                listener.BeginGetContext(OnContext, null);
            }
            catch (Exception) { return; }
            string body;
            using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            var form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
            var p = new Dictionary<string, string>();
            foreach (string key in form.Keys)
                p[key] = Encoded.Contains(key) ? HttpUtility.UrlDecode(form[key]) : form[key];
            string xml;
            lock (sync) xml = Handle(ctx.Request.Url.AbsolutePath.Trim('/').Replace("cn.fennonex.api.", ""), p);
            var bytes = Encoding.UTF8.GetBytes(xml ?? "");
            ctx.Response.StatusCode = xml == null ? 404 : 200;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        static readonly Dictionary<string, string> Roots = new Dictionary<string, string>
        {
            { "alipayin", "fundinfo" }, { "alipayout", "fundinfo" }, { "fundlist", "fundinfo" }, { "netdirect", "fundinfo" },
            { "getbrand", "shopinfo" }, { "waresurl", "shopinfo" }, { "itemadd", "shopinfo" }, { "itemau", "shopinfo" },
            { "itemdelete", "shopinfo" }, { "itemdimsearch", "shopinfo" }, { "itemquery", "shopinfo" }, { "itemsearch", "shopinfo" },
            { "itemupdate", "shopinfo" }, { "itemupdown", "shopinfo" },
            { "buycode", "softinfo" }, { "queryallcode", "softinfo" }, { "querycode", "softinfo" }, { "sign", "softinfo" }, { "notice", "softinfo" },
            { "tradeadd", "orderinfo" }, { "traderefund", "orderinfo" }, { "tradesearch", "orderinfo" }, { "tradesend", "orderinfo" },
            { "tradagree", "tradeinfo" }, { "tradeget", "tradeinfo" }, { "traderefuse", "tradeinfo" }, { "tradefinish", "tradeinfo" },
        };

        string Handle(string service, Dictionary<string, string> p)
        {
            string root;
            if (!Roots.TryGetValue(service, out root)) root = "userinfo";
            var x = new StringBuilder();
            try
            {
                if (!Serve(service, p, x)) return null;
                return Xml(root, 1, x);
            }
            catch (Reply reply)
            {
                return Xml(root, reply.Status, new StringBuilder(ErrorElements(service)));
            }
        }

        static string Xml(string root, int status, StringBuilder elements)
        {
            return string.Format("<?xml version=\"1.0\" encoding=\"UTF-8\"?><{0}><status>{1}</status>{2}</{0}>", root, status, elements);
        }

        /// <summary>Elements whose containers or values the response needs even on an error.</summary>
        static string ErrorElements(string service)
        {
            switch (service)
            {
                case "fundlist": return "<fundlists/>";
                case "getbrand": case "waresurl": case "itemsearch": case "itemdimsearch": return "<shoplists/>";
                case "queryallcode": return "<activelists/>";
                case "notice": return "<noticelists/><text/>";
                case "tradesearch": return "<orderlists/>";
                default: return "";
            }
        }

        static void E(StringBuilder x, string name, object value, bool encode = false)
        {
            string s;
            if (value is double) s = XmlConvert.ToString((double)value);
            else if (value is bool) s = (bool)value ? "true" : "false";
            else if (value is DateTime) s = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            else s = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
            if (encode) s = HttpUtility.UrlEncode(s);
            x.Append('<').Append(name).Append('>').Append(SecurityElement.Escape(s)).Append("</").Append(name).Append('>');
        }

        static string Get(Dictionary<string, string> p, string key)
        {
            string value;
            return p.TryGetValue(key, out value) ? value : null;
        }

        static int Int(Dictionary<string, string> p, string key, int def = 0)
        {
            int value;
            return int.TryParse(Get(p, key), out value) ? value : def;
        }

        static double Num(string text)
        {
            double value;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)
                || double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        static DateTime? Date(string text)
        {
            DateTime value;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out value)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
                return value == DateTime.MinValue ? (DateTime?)null : value;
            return null;
        }

        /// <summary>The user of a userid and token; an unknown id or a wrong or stale token answers the block's code.</summary>
        User Auth(Dictionary<string, string> p, int noUser, int badToken)
        {
            var user = users.FirstOrDefault(u => u.Id == Get(p, "userid"));
            if (user == null) throw new Reply(noUser);
            if (user.Token == null || user.Token != Get(p, "token")) throw new Reply(badToken);
            return user;
        }

        void AddFund(User user, int type, double amount)
        {
            funds.Add(new Fund { Sid = "F" + funds.Count.ToString("D6"), UserId = user.Id, Type = type, Amount = amount, Balance = user.Money });
        }

        bool Serve(string service, Dictionary<string, string> p, StringBuilder x)
        {
            switch (service)
            {
                // USER
                case "registuser":
                    {
                        if (users.Any(u => u.Name == Get(p, "username"))) throw new Reply(2);
                        if (users.Any(u => u.IdCard == Get(p, "idcard"))) throw new Reply(3);
                        if (users.Any(u => u.Mobile == Get(p, "mobile"))) throw new Reply(4);
                        if (users.Any(u => u.Email == Get(p, "email"))) throw new Reply(5);
                        if (Get(p, "paypwd") == Get(p, "password")) throw new Reply(8);
                        users.Add(new User
                        {
                            Id = (nextId++).ToString(), Name = Get(p, "username"), Password = Get(p, "password"), PayPwd = Get(p, "paypwd"),
                            TrueName = Get(p, "truename"), IdCard = Get(p, "idcard"), Mobile = Get(p, "mobile"), Email = Get(p, "email"),
                            Company = Get(p, "company") ?? ""
                        });
                        return true;
                    }
                case "userlogon":
                    {
                        var user = users.FirstOrDefault(u => u.Name == Get(p, "username"));
                        if (user == null) throw new Reply(6);
                        if (user.Password != Get(p, "password")) throw new Reply(7);
                        user.Token = Guid.NewGuid().ToString("N");
                        user.LastTime = DateTime.Now;
                        E(x, "userid", user.Id); E(x, "userlevel", user.Level); E(x, "token", user.Token);
                        return true;
                    }
                case "queryinfo":
                    {
                        var u = Auth(p, 6, 16);
                        E(x, "userid", u.Id); E(x, "username", u.Name, true); E(x, "userlevel", u.Level); E(x, "money", u.Money);
                        E(x, "fmoney", 0d); E(x, "truename", u.TrueName, true); E(x, "idcard", u.IdCard); E(x, "mobile", u.Mobile);
                        E(x, "email", u.Email); E(x, "addtime", u.AddTime); E(x, "lasttime", u.LastTime); E(x, "lastip", "127.0.0.1");
                        E(x, "taobaoname", u.TaobaoName, true); E(x, "tbsession", u.TbSession); E(x, "tbcount", u.TbCount);
                        E(x, "paipainame", u.PaipaiName, true); E(x, "ppcount", u.PpCount); E(x, "issign", false); E(x, "isjyt", false);
                        E(x, "company", u.Company, true);
                        return true;
                    }
                case "updateinfo":
                    {
                        var u = Auth(p, 6, 16);
                        if (u.PayPwd != Get(p, "paypwd")) throw new Reply(23);
                        if (users.Any(o => o != u && o.Mobile == Get(p, "mobile"))) throw new Reply(4);
                        if (users.Any(o => o != u && o.Email == Get(p, "email"))) throw new Reply(5);
                        if (users.Any(o => o != u && o.IdCard == Get(p, "idcard"))) throw new Reply(3);
                        u.Mobile = Get(p, "mobile"); u.Email = Get(p, "email"); u.IdCard = Get(p, "idcard"); u.Company = Get(p, "company") ?? u.Company;
                        E(x, "mobile", u.Mobile); E(x, "email", u.Email); E(x, "idcard", u.IdCard); E(x, "company", u.Company);
                        return true;
                    }
                case "updatepwd":
                    {
                        var u = Auth(p, 6, 16);
                        var pay = Int(p, "mtype") == 1;
                        if ((pay ? u.PayPwd : u.Password) != Get(p, "oldpass")) throw new Reply(21);
                        if ((pay ? u.Password : u.PayPwd) == Get(p, "newpass")) throw new Reply(8);
                        if (pay) u.PayPwd = Get(p, "newpass"); else u.Password = Get(p, "newpass");
                        return true;
                    }
                case "bindtbpp":
                    {
                        var u = Auth(p, 6, 16);
                        if (u.PayPwd != Get(p, "paypwd")) throw new Reply(23);
                        var type = Int(p, "type");
                        if (type == 1) { u.TaobaoName = Get(p, "name"); u.TbSession = "tb" + Guid.NewGuid().ToString("N"); u.TbCount++; }
                        else if (type == 2) { u.PaipaiName = Get(p, "name"); u.PpCount++; }
                        else throw new Reply(24);
                        E(x, "taobaoname", u.TaobaoName); E(x, "tbcount", u.TbCount);
                        return true;
                    }
                case "levelup":
                    Auth(p, 6, 16);
                    // No activation code is ever valid here.
                    throw new Reply(17);
                case "fxlevelup":
                    Auth(p, 6, 16);
                    throw new Reply(25);
                case "jytuseractive":
                    // No partner account exists here.
                    throw new Reply(10);
                case "jbactivejyt":
                    {
                        var u = Auth(p, 6, 16);
                        if (u.TaobaoName == "") throw new Reply(26);
                        if (u.Level == 1) throw new Reply(28);
                        throw new Reply(29);
                    }
                case "sendvcode":
                    {
                        var u = users.FirstOrDefault(o => o.Name == Get(p, "username"));
                        if (u == null) throw new Reply(6);
                        var recipient = Get(p, "recipient");
                        if (recipient.Contains("@") ? recipient != u.Email : recipient != u.Mobile)
                            throw new Reply(recipient.Contains("@") ? 14 : 13);
                        var code = random.Next(1000000).ToString("D6");
                        u.VCodes[Int(p, "mtype")] = code;
                        Outbox.Add(new KeyValuePair<string, string>(recipient, code));
                        return true;
                    }
                case "verificationvcode":
                case "verificationpayvcode":
                    {
                        var u = users.FirstOrDefault(o => o.Name == Get(p, "username"));
                        if (u == null) throw new Reply(6);
                        var mtype = service == "verificationpayvcode" ? 1 : 0;
                        string code;
                        if (!u.VCodes.TryGetValue(mtype, out code) || code != Get(p, "vcode")) throw new Reply(15);
                        u.VCodes.Remove(mtype);
                        if (mtype == 1) u.PayPwd = Get(p, "newpass"); else u.Password = Get(p, "newpass");
                        return true;
                    }
                default:
                    return ServeFunds(service, p, x) || ServeShop(service, p, x) || ServeSoft(service, p, x) || ServeTrade(service, p, x);
            }
        }

        bool ServeFunds(string service, Dictionary<string, string> p, StringBuilder x)
        {
            switch (service)
            {
                case "alipayin":
                case "netdirect":
                    {
                        var u = Auth(p, 2, 3);
                        // The pay page lives on the payment provider; it never reports back here.
                        E(x, "returl", string.Format("{0}/pay/{1}?userid={2}&amount={3}", BaseUrl, service, u.Id, Get(p, "amount")));
                        return true;
                    }
                case "alipayout":
                    {
                        var u = Auth(p, 2, 3);
                        var amount = Num(Get(p, "amount"));
                        if (amount > u.Money) throw new Reply(10);
                        u.Money -= amount;
                        AddFund(u, 2, amount);
                        return true;
                    }
                case "fundlist":
                    {
                        var u = Auth(p, 2, 3);
                        var type = Int(p, "fundtype");
                        DateTime? start = Date(Get(p, "startdate")), end = Date(Get(p, "enddate"));
                        var list = funds.Where(f => f.UserId == u.Id && (type == 0 || f.Type == type)
                            && (start == null || f.Time >= start) && (end == null || f.Time <= end)).ToList();
                        if (list.Count == 0) throw new Reply(8);
                        x.Append("<fundlists>");
                        foreach (var f in list)
                        {
                            x.Append("<fundlist>");
                            E(x, "sid", f.Sid); E(x, "fundtype", f.Type); E(x, "amount", f.Amount); E(x, "addtime", f.Time); E(x, "balance", f.Balance);
                            x.Append("</fundlist>");
                        }
                        x.Append("</fundlists>");
                        E(x, "startdate", start ?? list.Min(f => f.Time)); E(x, "enddate", end ?? list.Max(f => f.Time));
                        return true;
                    }
            }
            return false;
        }

        Dictionary<string, string> OwnItem(Dictionary<string, string> p, User u)
        {
            var item = items.FirstOrDefault(i => i["wid"] == Get(p, "wid"));
            if (item == null) throw new Reply(6);
            if (item["owner"] != u.Id) throw new Reply(8);
            return item;
        }

        void WriteItem(StringBuilder x, Dictionary<string, string> i)
        {
            var owner = users.First(u => u.Id == i["owner"]);
            E(x, "wid", i["wid"]); E(x, "owner", owner.Name); E(x, "title", i["title"], true); E(x, "inprice", i["inprice"]);
            E(x, "outprice", i["outprice"]); E(x, "num", i["num"]); E(x, "desc", i["desc"], true); E(x, "cid", i["cid"]);
            E(x, "image", i["image"]); E(x, "province", i["province"], true); E(x, "city", i["city"], true); E(x, "post_fee", i["post_fee"]);
            E(x, "color", i["color"], true); E(x, "size", i["size"], true); E(x, "scontact", i["scontact"], true);
            E(x, "subclass", i["subclass"]); E(x, "posttype", i["post_type"]); E(x, "tempname", i["temp_name"], true);
            E(x, "temptype", i["temp_type"]); E(x, "tb_cid", i["tb_cid"]); E(x, "saleprops", i["saleprops"]);
            E(x, "impprops", i["impprops"]); E(x, "shelves", i["shelves"]); E(x, "examine", i["examine"]);
        }

        void WriteItems(StringBuilder x, IEnumerable<Dictionary<string, string>> list, string totalKey, int total)
        {
            x.Append("<shoplists>");
            foreach (var i in list)
            {
                x.Append("<shoplist>");
                WriteItem(x, i);
                x.Append("</shoplist>");
            }
            x.Append("</shoplists>");
            E(x, totalKey, total);
        }

        bool ServeShop(string service, Dictionary<string, string> p, StringBuilder x)
        {
            switch (service)
            {
                case "itemadd":
                    {
                        var u = Auth(p, 2, 3);
                        var item = new Dictionary<string, string>();
                        foreach (var key in ItemKeys) item[key] = Get(p, key) ?? "";
                        foreach (var key in new[] { "num", "cid", "subclass", "post_type", "temp_type" }) item[key] = Int(p, key).ToString();
                        foreach (var key in new[] { "inprice", "outprice" }) item[key] = XmlConvert.ToString(Num(Get(p, key)));
                        item["wid"] = "W" + DateTime.Now.ToString("yyyyMMddHHmmss") + (nextId++).ToString("D5");
                        item["owner"] = u.Id; item["shelves"] = "0"; item["examine"] = "0";
                        items.Add(item);
                        E(x, "wid", item["wid"]);
                        return true;
                    }
                case "itemquery":
                    {
                        Auth(p, 2, 3);
                        var item = items.FirstOrDefault(i => i["wid"] == Get(p, "wid"));
                        if (item == null) throw new Reply(6);
                        WriteItem(x, item);
                        return true;
                    }
                case "itemupdate":
                    {
                        var item = OwnItem(p, Auth(p, 2, 3));
                        foreach (var key in ItemKeys)
                            if (Get(p, key) != null) item[key] = Get(p, key);
                        return true;
                    }
                case "itemupdown":
                    {
                        var item = OwnItem(p, Auth(p, 2, 3));
                        var up = Int(p, "mtype") == 1;
                        if (up && int.Parse(item["num"]) <= 0) throw new Reply(20);
                        item["shelves"] = up ? "1" : "0";
                        return true;
                    }
                case "itemau":
                    OwnItem(p, Auth(p, 2, 3))["examine"] = "1";
                    return true;
                case "itemdelete":
                    {
                        var item = OwnItem(p, Auth(p, 2, 3));
                        if (orders.Any(o => o.Item == item && o.Status < 3)) throw new Reply(19);
                        items.Remove(item);
                        return true;
                    }
                case "itemsearch":
                    {
                        Auth(p, 2, 3);
                        var owner = users.FirstOrDefault(u => u.Name == Get(p, "owner"));
                        var found = items.Where(i =>
                            (Get(p, "wid") == null || i["wid"] == Get(p, "wid"))
                            && (Get(p, "cid") == null || i["cid"] == Get(p, "cid"))
                            && (Get(p, "owner") == null || (owner != null && i["owner"] == owner.Id))
                            && (Get(p, "brand") == null || users.First(u => u.Id == i["owner"]).Company == Get(p, "brand"))
                            && (Get(p, "shelves") == null || i["shelves"] == Get(p, "shelves"))
                            && (Get(p, "examine") == null || i["examine"] == Get(p, "examine"))).ToList();
                        var page = Math.Max(Int(p, "page_no", 1), 1);
                        WriteItems(x, found.Skip((page - 1) * 20).Take(20), "total_results", found.Count);
                        return true;
                    }
                case "itemdimsearch":
                    {
                        Auth(p, 2, 3);
                        var words = (Get(p, "title") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        var found = items.Where(i => words.All(w => i["title"].Contains(w))).ToList();
                        WriteItems(x, found, "total_results", found.Count);
                        return true;
                    }
                case "waresurl":
                    Auth(p, 2, 3);
                    var onShelf = items.Where(i => i["shelves"] == "1").ToList();
                    WriteItems(x, onShelf, "totalnum", onShelf.Count);
                    return true;
                case "getbrand":
                    {
                        Auth(p, 2, 3);
                        var brands = items.Where(i => i["shelves"] == "1").GroupBy(i => i["owner"]).ToList();
                        x.Append("<shoplists>");
                        foreach (var brand in brands)
                        {
                            var owner = users.First(u => u.Id == brand.Key);
                            x.Append("<shoplist>");
                            E(x, "company", owner.Company, true); E(x, "image", brand.First()["image"], true); E(x, "username", owner.Name, true);
                            x.Append("</shoplist>");
                        }
                        x.Append("</shoplists>");
                        E(x, "totalnum", brands.Count);
                        return true;
                    }
            }
            return false;
        }

        bool ServeSoft(string service, Dictionary<string, string> p, StringBuilder x)
        {
            switch (service)
            {
                case "buycode":
                    {
                        var u = Auth(p, 2, 3);
                        if (u.Level == 1) throw new Reply(4);
                        if (u.PayPwd != Get(p, "paypwd")) throw new Reply(8);
                        throw new Reply(5);
                    }
                case "queryallcode":
                    Auth(p, 2, 3);
                    // No code is ever issued here, so no user has a usable one.
                    throw new Reply(10);
                case "querycode":
                    Auth(p, 2, 3);
                    throw new Reply(9);
                case "sign":
                    {
                        var u = Auth(p, 2, 3);
                        throw new Reply(u.Level == 1 ? 4 : 11);
                    }
                case "notice":
                    {
                        Auth(p, 2, 3);
                        x.Append("<noticelists>");
                        for (var n = 0; n < notices.Count; n++)
                        {
                            x.Append("<noticelist>");
                            E(x, "num", n + 1); E(x, "content", notices[n].Content, true); E(x, "urladr", notices[n].Url); E(x, "hlight", notices[n].HighLight ? 1 : 0);
                            x.Append("</noticelist>");
                        }
                        x.Append("</noticelists>");
                        E(x, "text", string.Join("\n", notices.Select(n => n.Content)));
                        return true;
                    }
            }
            return false;
        }

        Order PartyOrder(Dictionary<string, string> p, User u, bool seller)
        {
            var order = orders.FirstOrDefault(o => o.Id.ToString() == Get(p, "orderid"));
            if (order == null) throw new Reply(5);
            if ((seller ? order.Seller : order.Buyer) != u) throw new Reply(15);
            return order;
        }

        bool ServeTrade(string service, Dictionary<string, string> p, StringBuilder x)
        {
            switch (service)
            {
                case "tradeadd":
                    {
                        var u = Auth(p, 2, 3);
                        if (u.PayPwd != Get(p, "paypass")) throw new Reply(4);
                        var item = items.FirstOrDefault(i => i["wid"] == Get(p, "waresid"));
                        if (item == null || item["shelves"] != "1") throw new Reply(14);
                        if (item["owner"] == u.Id) throw new Reply(11);
                        var num = Int(p, "num");
                        var stock = int.Parse(item["num"]);
                        if (num < 1 || num > stock) throw new Reply(13);
                        var order = new Order
                        {
                            Id = nextOrder++, Buyer = u, Seller = users.First(o => o.Id == item["owner"]), Item = item, Num = num,
                            Price = XmlConvert.ToDouble(item["outprice"]), PostWay = Int(p, "postway"), Tid = Get(p, "tid") ?? "",
                            Bcontact = Get(p, "bcontact"), Receiver = Get(p, "receiver_name"), Mobile = Get(p, "receiver_mobile"),
                            State = Get(p, "receiver_state"), City = Get(p, "receiver_city"), Address = Get(p, "receiver_address")
                        };
                        // post_fee holds the fees of post ways 1 to 3 separated by '|'; way 4 is paid by the seller.
                        var fees = item["post_fee"].Split('|');
                        if (order.PostWay >= 1 && order.PostWay <= Math.Min(3, fees.Length)) order.PostFee = Num(fees[order.PostWay - 1]);
                        if (order.Total > u.Money) throw new Reply(10);
                        u.Money -= order.Total;
                        AddFund(u, 4, order.Total);
                        item["num"] = (stock - num).ToString();
                        orders.Add(order);
                        return true;
                    }
                case "tradesearch":
                    {
                        var u = Auth(p, 2, 3);
                        var status = Int(p, "status");
                        DateTime? start = Date(Get(p, "starttime")), end = Date(Get(p, "endtime"));
                        var found = orders.Where(o => (o.Buyer == u || o.Seller == u) && (status == 0 || o.Status == status)
                            && (string.IsNullOrEmpty(Get(p, "buyer")) || o.Buyer.Name == Get(p, "buyer"))
                            && (string.IsNullOrEmpty(Get(p, "seller")) || o.Seller.Name == Get(p, "seller"))
                            && (start == null || o.AddTime >= start) && (end == null || o.AddTime <= end)).ToList();
                        if (found.Count == 0) throw new Reply(6);
                        var page = found.Skip((Math.Max(Int(p, "page_no", 1), 1) - 1) * 20).Take(20).ToList();
                        x.Append("<orderlists>");
                        foreach (var o in page)
                        {
                            x.Append("<orderlist>");
                            E(x, "orderid", o.Id); E(x, "seller", o.Seller.Name, true); E(x, "scontact", o.Item["scontact"], true);
                            E(x, "title", o.Item["title"], true); E(x, "wid", o.Item["wid"]); E(x, "inprice", o.Price); E(x, "num", o.Num);
                            E(x, "postway", o.PostWay); E(x, "postfee", o.PostFee); E(x, "buyer", o.Buyer.Name, true); E(x, "bcontact", o.Bcontact, true);
                            E(x, "addtime", o.AddTime); E(x, "dgtime", o.DgTime); E(x, "tradtime", o.TradeTime); E(x, "company_code", o.CompanyCode);
                            E(x, "out_sid", o.OutSid); E(x, "consignee", o.Receiver, true); E(x, "telphone", o.Mobile); E(x, "province", o.State, true);
                            E(x, "city", o.City, true); E(x, "address", o.Address, true); E(x, "tid", o.Tid); E(x, "order_status", o.Status);
                            E(x, "rfstatus", o.RefundStatus);
                            x.Append("</orderlist>");
                        }
                        x.Append("</orderlists>");
                        E(x, "total_results", found.Count);
                        return true;
                    }
                case "tradeget":
                    {
                        var u = Auth(p, 2, 3);
                        var o = orders.FirstOrDefault(r => r.Id.ToString() == Get(p, "orderid") && r.Tid == Get(p, "tid") && (r.Buyer == u || r.Seller == u));
                        if (o == null) throw new Reply(5);
                        E(x, "orderid", o.Id); E(x, "seller", o.Seller.Name); E(x, "inprice", (long)Math.Round(o.Price)); E(x, "num", o.Num);
                        E(x, "buyer", o.Buyer.Name); E(x, "addtime", o.AddTime); E(x, "dgtime", o.DgTime); E(x, "tid", o.Tid);
                        return true;
                    }
                case "traderefund":
                    {
                        var u = Auth(p, 2, 3);
                        var o = PartyOrder(p, u, false);
                        if (u.PayPwd != Get(p, "paypass")) throw new Reply(4);
                        if (o.Status != 1 && o.Status != 2 || o.RefundStatus == 1) throw new Reply(7);
                        o.RefundStatus = 1;
                        return true;
                    }
                case "traderefuse":
                case "tradagree":
                    {
                        var u = Auth(p, 2, 3);
                        var o = PartyOrder(p, u, true);
                        if (u.PayPwd != Get(p, "paypass")) throw new Reply(4);
                        if (o.RefundStatus != 1) throw new Reply(7);
                        if (service == "traderefuse") { o.RefundStatus = 2; return true; }
                        o.RefundStatus = 3;
                        o.Status = 4;
                        o.Buyer.Money += o.Total;
                        AddFund(o.Buyer, 6, o.Total);
                        o.Item["num"] = (int.Parse(o.Item["num"]) + o.Num).ToString();
                        return true;
                    }
                case "tradefinish":
                    {
                        var u = Auth(p, 2, 3);
                        var o = PartyOrder(p, u, false);
                        if (u.PayPwd != Get(p, "paypass")) throw new Reply(4);
                        if (o.Status != 1 && o.Status != 2 || o.RefundStatus == 1) throw new Reply(7);
                        o.Status = 3;
                        o.TradeTime = DateTime.Now;
                        o.Seller.Money += o.Total;
                        AddFund(o.Seller, 5, o.Total);
                        return true;
                    }
                case "tradesend":
                    {
                        var u = Auth(p, 2, 3);
                        var o = PartyOrder(p, u, true);
                        if (o.Status != 1) throw new Reply(7);
                        o.Status = 2;
                        o.OutSid = Get(p, "out_sid");
                        o.CompanyCode = Get(p, "company_code");
                        E(x, "tb_status", 1);
                        return true;
                    }
            }
            return false;
        }
    }
}

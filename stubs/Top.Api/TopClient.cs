// Stand-in for the Taobao TOP SDK client and the platform behind it, not the real SDK: only the
// members the library's TOP modules call, written from those callers. DefaultTopClient makes no
// network call; it answers from an in-memory platform of shops (nick, session, items, seller
// categories, trades). A test or a try opens shops and adds seller categories and trades through
// TopPlatform, as the seller and the buyers would on the platform.
using System;
using System.Collections.Generic;
using System.Linq;
using Top.Api.Domain;

namespace Top.Api
{
    public interface ITopClient
    {
        T Execute<T>(ITopRequest<T> request, string session) where T : TopResponse, new();
    }

    /// <summary>A request the platform answers for the shop of the session given.</summary>
    public interface ITopRequest<T> where T : TopResponse
    {
        T Answer(TopPlatform.Shop shop);
    }

    public abstract class TopResponse
    {
        public string ErrCode { get; set; }
        public string ErrMsg { get; set; }
        public string SubErrCode { get; set; }
        public string SubErrMsg { get; set; }
        public bool IsError { get { return !string.IsNullOrEmpty(ErrCode); } }
    }

    /// <summary>An error answer of the platform.</summary>
    public class TopException : Exception
    {
        public string ErrCode, SubErrCode, SubErrMsg;

        public TopException(string errCode, string errMsg, string subErrCode, string subErrMsg) : base(errMsg)
        {
            ErrCode = errCode;
            SubErrCode = subErrCode;
            SubErrMsg = subErrMsg;
        }
    }

    public class DefaultTopClient : ITopClient
    {
        /// <summary>No network call is made, so the gateway address and the app keys are not used.</summary>
        public DefaultTopClient(string serverUrl, string appKey, string appSecret)
        {
        }

        public T Execute<T>(ITopRequest<T> request, string session) where T : TopResponse, new()
        {
            try
            {
                var shop = TopPlatform.FindShop(session);
                if (shop == null) throw new TopException("27", "Invalid session", "invalid-sessionkey", "会话不存在或已失效");
                lock (TopPlatform.Sync) return request.Answer(shop);
            }
            catch (TopException ex)
            {
                return new T { ErrCode = ex.ErrCode, ErrMsg = ex.Message, SubErrCode = ex.SubErrCode, SubErrMsg = ex.SubErrMsg };
            }
        }
    }

    /// <summary>The platform: its shops and its item category table.</summary>
    public static class TopPlatform
    {
        public class Shop
        {
            public string Nick, Session;
            public List<Item> Items = new List<Item>();
            public List<SellerCat> SellerCats = new List<SellerCat>();
            public List<Trade> Trades = new List<Trade>();

            /// <summary>The seller adds a category of the shop.</summary>
            public SellerCat AddSellerCat(string name, long parentCid = 0)
            {
                lock (Sync)
                {
                    var cat = new SellerCat { Cid = NextId(), ParentCid = parentCid, Name = name, Type = "manual_type" };
                    SellerCats.Add(cat);
                    return cat;
                }
            }

            /// <summary>A buyer places a trade in the shop; it gets a new Tid.</summary>
            public Trade AddTrade(Trade trade)
            {
                lock (Sync)
                {
                    trade.Tid = NextId();
                    trade.SellerNick = Nick;
                    Trades.Add(trade);
                    return trade;
                }
            }
        }

        internal static readonly object Sync = new object();
        static readonly List<Shop> shops = new List<Shop>();
        static long nextId = 10000000001;

        /// <summary>The category table the platform serves: (cid, parent cid, name).</summary>
        public static readonly List<ItemCat> ItemCats = new List<ItemCat>
        {
            new ItemCat { Cid = 16, ParentCid = 0, Name = "女装/女士精品", IsParent = true },
            new ItemCat { Cid = 30, ParentCid = 0, Name = "男装", IsParent = true },
            new ItemCat { Cid = 50010850, ParentCid = 16, Name = "连衣裙", IsParent = false },
            new ItemCat { Cid = 162104, ParentCid = 16, Name = "针织衫", IsParent = false },
            new ItemCat { Cid = 50000436, ParentCid = 30, Name = "T恤", IsParent = false },
            new ItemCat { Cid = 50010167, ParentCid = 30, Name = "牛仔裤", IsParent = false },
            new ItemCat { Cid = 3035, ParentCid = 30, Name = "休闲裤", IsParent = false },
        };

        internal static long NextId()
        {
            return nextId++;
        }

        /// <summary>Opens a shop for the nick; the seller's authorized session reaches it.</summary>
        public static Shop OpenShop(string nick, string session)
        {
            lock (Sync)
            {
                var shop = new Shop { Nick = nick, Session = session };
                shops.Add(shop);
                return shop;
            }
        }

        public static Shop FindShop(string session)
        {
            lock (Sync) return string.IsNullOrEmpty(session) ? null : shops.FirstOrDefault(s => s.Session == session);
        }

        public static Shop FindShopByNick(string nick)
        {
            return shops.FirstOrDefault(s => s.Nick == nick);
        }
    }
}

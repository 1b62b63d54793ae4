// Stand-in requests of the Taobao TOP SDK (see TopClient.cs): each answers from the shop of the
// session given, as the platform would.
using System;
using System.Collections.Generic;
using System.Linq;
using Top.Api.Domain;
using Top.Api.Response;

namespace Top.Api.Request
{
    /// <summary>What the on-sale and inventory queries share: filters, order and paging.</summary>
    public abstract class ItemsQueryRequest
    {
        /// <summary>
        /// Unlike the SDK, where a request only carries parameters and the client sends them to the
        /// platform, these requests answer themselves through Answer against an in-memory shop.
        /// Fields is ignored throughout, so whole domain objects come back, not just the listed
        /// fields.
        /// </summary>
        public string Fields { get; set; }
        public string OrderBy { get; set; }
        public bool? IsTaobao { get; set; }
        public long? PageSize { get; set; }
        public long? PageNo { get; set; }
        public string Q { get; set; }
        public long? Cid { get; set; }
        public string SellerCids { get; set; }
        public DateTime? StartModified { get; set; }
        public DateTime? EndModified { get; set; }

        protected List<Item> Find(IEnumerable<Item> items, out long total)
        {
            var found = items.Where(i => (Q == null || i.Title.Contains(Q)) && (Cid == null || i.Cid == Cid)
                && (SellerCids == null || (i.SellerCids ?? "").Split(',').Intersect(SellerCids.Split(',')).Any())
                && (StartModified == null || i.Modified >= StartModified) && (EndModified == null || i.Modified <= EndModified));
            // Only list_time:asc is honoured here. Any other value, including other sort keys the
            // platform accepts, sorts by creation time descending.
            found = OrderBy == "list_time:asc" ? found.OrderBy(i => i.Created) : found.OrderByDescending(i => i.Created);
            var list = found.ToList();
            total = list.Count;
            var size = (int)(PageSize ?? 40);
            return list.Skip(((int)(PageNo ?? 1) - 1) * size).Take(size).ToList();
        }
    }

    public class ItemsOnsaleGetRequest : ItemsQueryRequest, ITopRequest<ItemsOnsaleGetResponse>
    {
        public ItemsOnsaleGetResponse Answer(TopPlatform.Shop shop)
        {
            long total;
            var items = Find(shop.Items.Where(i => i.Num > 0), out total);
            return new ItemsOnsaleGetResponse { Items = items, TotalResults = total };
        }
    }

    public class ItemsInventoryGetRequest : ItemsQueryRequest, ITopRequest<ItemsInventoryGetResponse>
    {
        /// <summary>Inventory kinds, comma separated; items added with no stock were never on the shelf.</summary>
        public string Banner { get; set; }

        public ItemsInventoryGetResponse Answer(TopPlatform.Shop shop)
        {
            long total;
            // Only the never_on_shelf banner is honoured here, so a Banner without it yields no
            // items. The platform also lists other inventory kinds.
            var items = Find(shop.Items.Where(i => i.Num == 0 && (Banner == null || Banner.Split(',').Contains("never_on_shelf"))), out total);
            return new ItemsInventoryGetResponse { Items = items, TotalResults = total };
        }
    }

    public class ItemAddRequest : ITopRequest<ItemAddResponse>
    {
        public long? Cid { get; set; }
        public string Props { get; set; }
        public string Title { get; set; }
        public string Desc { get; set; }
        public string Price { get; set; }
        public string LocationCity { get; set; }
        public string LocationState { get; set; }
        public long? Num { get; set; }
        public string PicPath { get; set; }
        public string ExpressFee { get; set; }
        public string EmsFee { get; set; }
        public string PostFee { get; set; }
        public string StuffStatus { get; set; }
        public string Type { get; set; }

        public ItemAddResponse Answer(TopPlatform.Shop shop)
        {
            if (!TopPlatform.ItemCats.Any(c => c.Cid == Cid && !c.IsParent))
                throw new TopException("41", "Invalid arguments:cid", "isv.invalid-parameter:cid", "类目不存在或不是叶子类目");
            // The platform also requires description, location, stuff status and type when adding
            // an item. This stub checks only title, number and price.
            if (string.IsNullOrEmpty(Title) || Num == null || Num < 0 || string.IsNullOrEmpty(Price))
                throw new TopException("41", "Invalid arguments", "isv.missing-parameter", "缺少标题、数量或价格");
            var item = new Item
            {
                NumIid = TopPlatform.NextId(), Cid = Cid.Value, Title = Title, Desc = Desc, Props = Props, Price = Price, Num = Num.Value,
                PicUrl = PicPath, LocationState = LocationState, LocationCity = LocationCity, ExpressFee = ExpressFee, EmsFee = EmsFee,
                PostFee = PostFee, StuffStatus = StuffStatus, Type = Type, ApproveStatus = Num > 0 ? "onsale" : "instock",
                Created = DateTime.Now, Modified = DateTime.Now
            };
            shop.Items.Add(item);
            return new ItemAddResponse { Item = item };
        }
    }

    public class ItemGetRequest : ITopRequest<ItemGetResponse>
    {
        public string Fields { get; set; }
        public long? NumIid { get; set; }

        public ItemGetResponse Answer(TopPlatform.Shop shop)
        {
            var item = shop.Items.FirstOrDefault(i => i.NumIid == NumIid);
            if (item == null) throw new TopException("41", "Invalid arguments:num_iid", "isv.item-not-exist", "商品不存在");
            return new ItemGetResponse { Item = item };
        }
    }

    public class ItemsListGetRequest : ITopRequest<ItemsListGetResponse>
    {
        public string Fields { get; set; }
        public string NumIids { get; set; }

        public ItemsListGetResponse Answer(TopPlatform.Shop shop)
        {
            var ids = (NumIids ?? "").Split(',').Select(s => s.Trim()).ToList();
            return new ItemsListGetResponse { Items = shop.Items.Where(i => ids.Contains(i.NumIid.ToString())).ToList() };
        }
    }

    public class ItemcatsGetRequest : ITopRequest<ItemcatsGetResponse>
    {
        public string Fields { get; set; }
        public string Cids { get; set; }
        public long? ParentCid { get; set; }

        public ItemcatsGetResponse Answer(TopPlatform.Shop shop)
        {
            var cids = Cids == null ? null : Cids.Split(',').Select(s => s.Trim()).ToList();
            return new ItemcatsGetResponse
            {
                ItemCats = TopPlatform.ItemCats.Where(c => cids != null ? cids.Contains(c.Cid.ToString()) : c.ParentCid == (ParentCid ?? 0)).ToList()
            };
        }
    }

    public class SellercatsListGetRequest : ITopRequest<SellercatsListGetResponse>
    {
        public string Nick { get; set; }

        public SellercatsListGetResponse Answer(TopPlatform.Shop shop)
        {
            var owner = TopPlatform.FindShopByNick(Nick);
            if (owner == null) throw new TopException("41", "Invalid arguments:nick", "isv.user-not-exist", "卖家不存在");
            return new SellercatsListGetResponse { SellerCats = owner.SellerCats.ToList() };
        }
    }

    public class TradeFullinfoGetRequest : ITopRequest<TradeFullinfoGetResponse>
    {
        public string Fields { get; set; }
        public long? Tid { get; set; }

        public TradeFullinfoGetResponse Answer(TopPlatform.Shop shop)
        {
            var trade = shop.Trades.FirstOrDefault(t => t.Tid == Tid);
            if (trade == null) throw new TopException("41", "Invalid arguments:tid", "isv.trade-not-exist", "交易不存在");
            return new TradeFullinfoGetResponse { Trade = trade };
        }
    }
}

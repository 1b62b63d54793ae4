// Stand-in responses of the Taobao TOP SDK (see TopClient.cs).
using System.Collections.Generic;
using Top.Api.Domain;

namespace Top.Api.Response
{
    public class ItemsInventoryGetResponse : TopResponse
    {
        public List<Item> Items { get; set; }
        public long TotalResults { get; set; }
    }

    public class ItemsOnsaleGetResponse : TopResponse
    {
        public List<Item> Items { get; set; }
        public long TotalResults { get; set; }
    }

    public class ItemAddResponse : TopResponse
    {
        public Item Item { get; set; }
    }

    public class ItemGetResponse : TopResponse
    {
        public Item Item { get; set; }
    }

    public class ItemsListGetResponse : TopResponse
    {
        public List<Item> Items { get; set; }
    }

    public class ItemcatsGetResponse : TopResponse
    {
        public List<ItemCat> ItemCats { get; set; }
    }

    public class SellercatsListGetResponse : TopResponse
    {
        public List<SellerCat> SellerCats { get; set; }
    }

    public class TradeFullinfoGetResponse : TopResponse
    {
        public Trade Trade { get; set; }
    }
}

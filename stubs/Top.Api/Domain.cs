// Stand-in domain objects of the Taobao TOP SDK (see TopClient.cs): the fields the stand-in fills.
using System;

namespace Top.Api.Domain
{
    public class Item
    {
        public long NumIid { get; set; }
        public long Cid { get; set; }
        public string Title { get; set; }
        public string Desc { get; set; }
        public string Props { get; set; }
        public string Price { get; set; }
        public long Num { get; set; }
        public string PicUrl { get; set; }
        public string LocationState { get; set; }
        public string LocationCity { get; set; }
        public string ExpressFee { get; set; }
        public string EmsFee { get; set; }
        public string PostFee { get; set; }
        public string StuffStatus { get; set; }
        public string Type { get; set; }
        public string SellerCids { get; set; }
        public string ApproveStatus { get; set; }
        public DateTime Created { get; set; }
        public DateTime Modified { get; set; }
    }

    public class ItemCat
    {
        public long Cid { get; set; }
        public long ParentCid { get; set; }
        public string Name { get; set; }
        public bool IsParent { get; set; }
    }

    public class SellerCat
    {
        public long Cid { get; set; }
        public long ParentCid { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
    }

    public class Trade
    {
        public long Tid { get; set; }
        public string SellerNick { get; set; }
        public string BuyerNick { get; set; }
        public string ReceiverName { get; set; }
        public string ReceiverState { get; set; }
        public string ReceiverCity { get; set; }
        public string ReceiverDistrict { get; set; }
        public string ReceiverAddress { get; set; }
        public string ReceiverZip { get; set; }
        public string ReceiverMobile { get; set; }
        public string ReceiverPhone { get; set; }
        public string BuyerMessage { get; set; }
    }
}

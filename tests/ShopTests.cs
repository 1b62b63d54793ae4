/*
 * Tests the SHOP block through the engine. NewItem builds the full ADD parameter set, Add
 * publishes an item and can put it on the shelf, and Query reads an item back into a ShopItem.
 * Items are always reached by the wid that ADD returns. Each test begins with NewSession, so its
 * items belong to a new user, which lets searches by owner see only that test's items.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using cn.fennonex.desktop.fenxiao.service.model.shop;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    public class ShopTests
    {
        public static Dictionary<string, object> NewItem(string title, int num)
        {
            // post_fee holds three fees joined by "|". The second one, 20, comes back as Ems_Fee
            // when the item is queried.
            return P("title", title, "inprice", (double?)80.5, "outprice", (double?)100.25, "num", (int?)num,
                "desc", "纯棉 短袖 T恤，夏季新款", "cid", (int?)1, "image", "http://img.example/t.jpg", "province", "浙江",
                "city", "杭州", "post_fee", "10|20|5", "color", "白色", "size", "XL", "scontact", "旺旺 seller",
                "subclass", (int?)2, "post_type", (int?)1);
        }

        /// <summary>Publishes an item as the session's user and returns its wid.</summary>
        public static string Add(string title, int num, bool onShelf)
        {
            // New items start off the shelf; ADD answers the item's wid.
            var wid = (string)Ok("SHOP", "ADD", NewItem(title, num)).Results["wid"];
            // UPDOWN with mtype 1 puts the item on the shelf; this needs stock (see
            // UpdownNeedsStockToPutAnItemOnTheShelf).
            if (onShelf) Ok("SHOP", "UPDOWN", P("wid", wid, "mtype", (int?)1));
            return wid;
        }

        static ShopItem Query(string wid)
        {
            // Ok asserts that QUERY succeeded before its results are converted.
            return ShopItem.ConvertQueryResponse(Ok("SHOP", "QUERY", P("wid", wid)).Results);
        }

        [Fact]
        public void AddPublishesAnItemThatQueryReturns()
        {
            var a = NewSession();
            var wid = Add("纯棉短袖T恤 白色", 5, false);
            // Only the length of the wid is fixed, from 17 to 25 characters.
            Assert.InRange(wid.Length, 17, 25);
            var item = Query(wid);
            Assert.Equal(wid, item.WId);
            Assert.Equal("纯棉短袖T恤 白色", item.Title);
            Assert.Equal(100.25, item.OutPrice);
            Assert.Equal(5, item.Num);
            Assert.Equal(1, item.Cid);
            Assert.Equal("杭州", item.City);
            Assert.Equal("20", item.Ems_Fee);
            // The owner is the name of the session's user.
            Assert.Equal(a.Name, item.Owner);
            Assert.False(item.Shelves);
        }

        [Fact]
        public void OnlyTheOwnerUpdatesAnItem()
        {
            NewSession();
            var wid = Add("纯棉短袖T恤 蓝色", 5, false);
            Ok("SHOP", "UPDATE", P("wid", wid, "title", "纯棉短袖T恤 深蓝", "num", (int?)9));
            var item = Query(wid);
            Assert.Equal("纯棉短袖T恤 深蓝", item.Title);
            Assert.Equal(9, item.Num);
            // A second NewSession logs on as another user, who is not the item's owner.
            NewSession();
            var refused = Run("SHOP", "UPDATE", P("wid", wid, "num", (int?)1));
            // Only the result kind is checked for the non-owner's update, not its status code.
            Assert.Equal(cn.fennonex.desktop.fenxiao.service.business.module.BusinessModuleExecuteResult.ERROR_STATUS, refused.Result);
        }

        [Fact]
        public void UpdownNeedsStockToPutAnItemOnTheShelf()
        {
            NewSession();
            var empty = Add("清仓款 无库存", 0, false);
            // An item with 0 in stock can't go on the shelf, so the module answers status 20.
            Refused(Run("SHOP", "UPDOWN", P("wid", empty, "mtype", (int?)1)), 20);
            var wid = Add("纯棉短袖T恤 红色", 3, true);
            Assert.True(Query(wid).Shelves);
            // UPDOWN with mtype 0 takes the item off the shelf, and the reply echoes its wid.
            Assert.Equal(wid, Ok("SHOP", "UPDOWN", P("wid", wid, "mtype", (int?)0)).Results["wid"]);
            Assert.False(Query(wid).Shelves);
        }

        [Fact]
        public void AuSubmitsAnItemForReview()
        {
            NewSession();
            var wid = Add("纯棉短袖T恤 黑色", 3, false);
            Assert.Equal(0, Query(wid).Examine);
            Ok("SHOP", "AU", P("wid", wid));
            // AU moves Examine from 0 to 1.
            Assert.Equal(1, Query(wid).Examine);
        }

        [Fact]
        public void DeleteRemovesAnItem()
        {
            NewSession();
            var wid = Add("纯棉短袖T恤 灰色", 3, false);
            Ok("SHOP", "DELETE", P("wid", wid));
            // Once deleted, the item is unknown, so QUERY answers status 6.
            Refused(Run("SHOP", "QUERY", P("wid", wid)), 6);
        }

        [Fact]
        public void SearchFiltersTheStoredItems()
        {
            var a = NewSession();
            var on = Add("搜索测试 上架款", 3, true);
            var off = Add("搜索测试 仓库款", 3, false);
            // With shelves 1, only the shelved one of the owner's two items matches.
            var reply = Ok("SHOP", "SEARCH", P("owner", a.Name, "shelves", (int?)1)).Results;
            var items = (ObservableCollection<ShopItem>)reply["shoplists"];
            Assert.Equal(new[] { on }, items.Select(i => i.WId).ToArray());
            Assert.Equal(1, reply["total_results"]);
            // Without the shelves filter, both items are counted.
            Assert.Equal(2, Ok("SHOP", "SEARCH", P("owner", a.Name)).Results["total_results"]);
        }

        [Fact]
        public void DimSearchFindsItemsByWordsOfTheTitle()
        {
            NewSession();
            var wid = Add("复古 牛仔 外套 男款", 3, false);
            Add("复古 衬衫 女款", 3, false);
            // The words are given in the other order, and only the title that holds both words
            // matches. The second item has 复古 but not 牛仔.
            var items = (ObservableCollection<ShopItem>)Ok("SHOP", "DIMSEARCH", P("title", "牛仔 复古")).Results["shoplists"];
            Assert.Equal(new[] { wid }, items.Select(i => i.WId).ToArray());
            Assert.Equal("复古 牛仔 外套 男款", items[0].Title);
        }

        [Fact]
        public void HotStuffAndHotBrandShowWhatIsOnTheShelf()
        {
            var a = NewSession();
            var wid = Add("热卖 真丝围巾", 3, true);
            var stuff = (ObservableCollection<ShopItem>)Ok("SHOP", "HOTSTUFF", P("mtype", (int?)1)).Results["shoplists"];
            Assert.Contains(stuff, i => i.WId == wid && i.Title == "热卖 真丝围巾");
            // Register gives every user the company Acme Trading, so the user appears as a brand
            // once they have an item on the shelf.
            var brands = (ObservableCollection<BrandItem>)Ok("SHOP", "HOTBRAND", P("mtype", (int?)1)).Results["shoplists"];
            Assert.Contains(brands, b => b.UserName == a.Name && b.Company == "Acme Trading");
        }

        [Fact]
        public void AStaleTokenInShopLogsTheSessionOut()
        {
            var a = NewSession();
            LogOnElsewhere(a);
            // A stale token in SHOP answers status 3 and logs the session out, as in FUNDS.
            LoggedOut(Run("SHOP", "HOTSTUFF", P("mtype", (int?)1)), 3);
        }
    }
}

/*
 * Drives the SHOP and TRADE modules that reach TopPlatform. Shop() binds a fresh user to a new
 * nick and opens that nick's shop under the session the user gets back. Each test then calls Ok or
 * Run with that session as tb_session. Items, seller categories and trades are put in either
 * through TOP_ITEM_ADD or directly on the shop object. That lets the replies be checked with
 * Assert.Same against the very objects the shop holds.
 */
using System.Collections.Generic;
using System.Linq;
using Top.Api;
using Top.Api.Domain;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    public class TopTests
    {
        /// <summary>
        /// Counter that keeps nicks unique: the first Shop() call yields tbnick1, the second
        /// tbnick2.
        /// </summary>
        static int shops;

        /// <summary>A new user bound to a Taobao nick, with the shop opened on the platform under the user's session.</summary>
        static TopPlatform.Shop Shop()
        {
            var a = NewSession();
            var nick = "tbnick" + ++shops;
            // BINDTBPP has to come before QUERYINFO, because the tbsession read next is what the
            // binding gives the user.
            Ok("USER", "BINDTBPP", P("paypwd", a.PayPwd, "type", (int?)1, "name", nick));
            var session = (string)Ok("USER", "QUERYINFO", P()).Results["tbsession"];
            return TopPlatform.OpenShop(nick, session);
        }

        static Item AddItem(TopPlatform.Shop shop, string title, int num)
        {
            // Every field is fixed except title and stock. Category 50000436 is the T恤 category of
            // the static item tables.
            return (Item)Ok("SHOP", "TOP_ITEM_ADD", P("tb_session", shop.Session, "tb_cid", "50000436", "impprops", "20000:3275069",
                "title", title, "desc", "纯棉面料", "outprice", 99.5, "city", "杭州", "province", "浙江", "num", num,
                "image", "http://img.example/a.jpg", "express_fee", "10", "ems_fee", "20", "post_fee", "5")).Results["item"];
        }

        [Fact]
        public void ItemAddPutsAnItemInTheShop()
        {
            var shop = Shop();
            var item = AddItem(shop, "男士纯棉T恤", 5);
            Assert.True(item.NumIid > 0);
            // The outprice of 99.5 that AddItem sends is reported back as the two-decimal string
            // "99.50".
            Assert.Equal("99.50", item.Price);
            Assert.Same(item, shop.Items.Single());
        }

        [Fact]
        public void ItemQueryAndItemsListReturnTheItemsAsked()
        {
            var shop = Shop();
            var first = AddItem(shop, "男士纯棉T恤 白", 5);
            var second = AddItem(shop, "男士纯棉T恤 黑", 5);
            AddItem(shop, "男士纯棉T恤 灰", 5);
            Assert.Same(second, Ok("SHOP", "TOP_ITEM_QUERY", P("tb_session", shop.Session, "tb_item_iid", second.NumIid)).Results["item"]);
            var items = (List<Item>)Ok("SHOP", "TOP_ITEM_LIST_QUERY", P("tb_session", shop.Session, "num_iids", first.NumIid + "," + second.NumIid)).Results["items"];
            // The ids are sorted before comparing, so the test does not depend on the list's
            // order. The third item is left out of num_iids and must not appear.
            Assert.Equal(new[] { first.NumIid, second.NumIid }, items.Select(i => i.NumIid).OrderBy(i => i).ToArray());
        }

        [Fact]
        public void OnSaleAndInventoryQueriesSplitTheShopByStock()
        {
            var shop = Shop();
            var shirt = AddItem(shop, "男士纯棉T恤", 5);
            AddItem(shop, "牛仔短裤", 5);
            var stored = AddItem(shop, "男士纯棉T恤 库存", 0);
            var onSale = Ok("SHOP", "TOP_ONSALE_ITEM_QUERY", P("tb_session", shop.Session, "q", "T恤", "page_no", 1)).Results;
            // The q filter matches only T恤 titles, which drops the shorts. The zero-stock T恤 also
            // matches the text, but with no stock it shows up only in the inventory query below.
            Assert.Equal(new[] { shirt }, ((List<Item>)onSale["items"]).ToArray());
            Assert.Equal(1L, onSale["total_results"]);
            // Page 1 holds the single match, so page 2 is empty.
            Assert.Empty((List<Item>)Ok("SHOP", "TOP_ONSALE_ITEM_QUERY", P("tb_session", shop.Session, "page_no", 2)).Results["items"]);
            var inventory = Ok("SHOP", "TOP_INVENTORY_ITEM_QUERY", P("tb_session", shop.Session)).Results;
            Assert.Equal(new[] { stored }, ((List<Item>)inventory["items"]).ToArray());
        }

        [Fact]
        public void ItemCatsListsChildrenOrTheCategoriesNamed()
        {
            var shop = Shop();
            var children = (List<ItemCat>)Ok("SHOP", "TOP_ITEM_CATS_GET", P("tb_session", shop.Session, "parent_cid", 30L)).Results["itemcats"];
            Assert.Contains(children, c => c.Name == "T恤");
            Assert.All(children, c => Assert.Equal(30L, c.ParentCid));
            var named = (List<ItemCat>)Ok("SHOP", "TOP_ITEM_CATS_GET", P("tb_session", shop.Session, "cids", "16,50010167")).Results["itemcats"];
            // The cids query returns the named categories in the order the ids were listed.
            Assert.Equal(new[] { "女装/女士精品", "牛仔裤" }, named.Select(c => c.Name).ToArray());
        }

        [Fact]
        public void SellerCatsListsTheCategoriesOfTheNick()
        {
            var shop = Shop();
            shop.AddSellerCat("新品上市");
            shop.AddSellerCat("特价区");
            var cats = (List<SellerCat>)Ok("SHOP", "TOP_SELLER_CATS_GET", P("tb_session", shop.Session, "tb_nick", shop.Nick)).Results["sellercats"];
            Assert.Equal(new[] { "新品上市", "特价区" }, cats.Select(c => c.Name).ToArray());
        }

        [Fact]
        public void TradeGetReturnsATradeOfTheShop()
        {
            var shop = Shop();
            var trade = shop.AddTrade(new Trade { BuyerNick = "buyer1", ReceiverName = "王五", ReceiverCity = "杭州", ReceiverMobile = "13712345678" });
            Assert.Same(trade, Ok("TRADE", "TOP_TRADE_GET", P("tb_session", shop.Session, "tid", trade.Tid)).Results["trade"]);
        }

        [Fact]
        public void AnEmptySessionIsAnErrorAndTheTaobaoLevelIsRequired()
        {
            Shop();
            // Shop() leaves a session that has the Taobao level. With that level, an empty
            // tb_session reaches the module and fails with an error status and its key. After
            // NewSession, the same call without tb_session is stopped earlier for lacking the
            // level.
            var outcome = Run("SHOP", "TOP_ITEM_CATS_GET", P("tb_session", "", "parent_cid", 0L));
            Assert.Equal(cn.fennonex.desktop.fenxiao.service.business.module.BusinessModuleExecuteResult.ERROR_STATUS, outcome.Result);
            Assert.Equal("27_invalid-sessionkey", outcome.Results["status"]);
            NewSession();
            Assert.Contains("required higher User Level", Run("SHOP", "TOP_ITEM_CATS_GET", P("parent_cid", 0L)).Exception.TraceDescription);
        }
    }
}

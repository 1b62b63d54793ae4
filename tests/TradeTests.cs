/*
 * Walks orders through the TRADE module. Market logs on a seller who shelves one ware, then logs
 * on a funded buyer, so each test starts in the buyer's session. Orders are placed with TRADEADD,
 * found again with TRADESEARCH, and moved through refund, refuse, agree and finish. LogOn switches
 * between buyer and seller before each side acts, and balances and stock are read back to check
 * what each step moved.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.request.trade;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    public class TradeTests
    {
        /// <summary>A seller with an item on the shelf (stock 5, price 100.25, EMS 20) and a buyer, logged on, whose wallet holds money.</summary>
        static Account Market(out Account seller, out string wid, double money = 1000)
        {
            // Order matters here. The ware is added while the seller is logged on, and the second
            // NewSession leaves the buyer as the current session for the caller.
            seller = NewSession();
            wid = ShopTests.Add("交易测试 羊毛衫", 5, true);
            var buyer = NewSession();
            Server.Credit(buyer.Id, money);
            return buyer;
        }

        static Dictionary<string, object> Order(string wid, string paypass, int num, string tid = "TB20260001")
        {
            // Only the ware, pay password, quantity and tid vary. tid has a default so that tests
            // placing a single order need not pick one.
            return P("waresid", wid, "bcontact", "旺旺 buyer", "paypass", paypass, "postway", (int?)2, "num", (int?)num,
                "receiver_name", "王五", "receiver_address", "文三路 1 号", "receiver_mobile", "13712345678",
                "receiver_state", "浙江", "receiver_city", "杭州", "tid", tid, "remark", "尽快发货");
        }

        static double Balance()
        {
            return (double)Ok("USER", "QUERYINFO", P()).Results["money"];
        }

        static ObservableCollection<TradeItem> Search(int status)
        {
            // The search window spans a day on either side of now, so orders placed during the
            // test fall inside it.
            return (ObservableCollection<TradeItem>)Ok("TRADE", "TRADESEARCH", P("status", (int?)status, "starttime", DateTime.Now.AddDays(-1),
                "endtime", DateTime.Now.AddDays(1), "page_no", (int?)1)).Results["orderlists"];
        }

        [Fact]
        public void TradeAddBuysAnItemWithItsChecks()
        {
            Account seller;
            string wid;
            var buyer = Market(out seller, out wid, 150);
            // Starting with 150 in the wallet: a wrong pay password gives 4, and 6 pieces against
            // a stock of 5 give 13. Two pieces cost more than 150 and give 10. One piece at 100.25
            // plus 20 EMS leaves 29.75 and a stock of 4.
            Refused(Run("TRADE", "TRADEADD", Order(wid, "wrongpay1", 1)), 4);
            Refused(Run("TRADE", "TRADEADD", Order(wid, buyer.PayPwd, 6)), 13);
            Refused(Run("TRADE", "TRADEADD", Order(wid, buyer.PayPwd, 2)), 10);
            Ok("TRADE", "TRADEADD", Order(wid, buyer.PayPwd, 1));
            Assert.Equal(150 - 100.25 - 20, Balance(), 6);
            Assert.Equal(4, Stock(wid));
            LogOn(seller);
            // A seller ordering their own ware is refused with 11.
            Refused(Run("TRADE", "TRADEADD", Order(wid, seller.PayPwd, 1)), 11);
        }

        static int Stock(string wid)
        {
            return (int)Ok("SHOP", "QUERY", P("wid", wid)).Results["num"];
        }

        [Fact]
        public void TradeSearchListsTheUsersOrders()
        {
            Account seller;
            string wid;
            var buyer = Market(out seller, out wid);
            var none = Ok("TRADE", "TRADESEARCH", P("status", (int?)0, "starttime", DateTime.Now.AddDays(-1), "endtime", DateTime.Now.AddDays(1), "page_no", (int?)1));
            // With no orders yet, the search still succeeds but reports status 6.
            Assert.Equal(6, none.Results["status"]);
            Ok("TRADE", "TRADEADD", Order(wid, buyer.PayPwd, 2));
            var order = Search(0).Single();
            Assert.Equal(wid, order.Waresid);
            Assert.Equal(seller.Name, order.Seller);
            Assert.Equal("交易测试 羊毛衫", order.Title);
            Assert.Equal(2, order.Num);
            // A new order has Order_status 1, so a search for status 3 finds nothing.
            Assert.Equal(1, order.Order_status);
            Assert.Empty(Search(3));
        }

        [Fact]
        public void TradeGetShowsOneOrderAsATradeItem()
        {
            Account seller;
            string wid;
            var buyer = Market(out seller, out wid);
            Ok("TRADE", "TRADEADD", Order(wid, buyer.PayPwd, 1, "TB20260099"));
            var orderid = Search(0).Single().Orderid;
            var reply = Ok("TRADE", "TRADEGET", P("orderid", orderid, "tid", "TB20260099")).Results;
            // ConvertQueryResponse maps a TRADEGET reply onto a TradeItem. The last assert shows
            // it also copes with a reply that holds only a title.
            var item = TradeItem.ConvertQueryResponse(reply);
            Assert.Equal(orderid, item.Orderid);
            Assert.Equal(seller.Name, item.Seller);
            Assert.Equal(buyer.Name, item.Buyer);
            Assert.Equal(100d, item.Inprice);
            Assert.Equal("TB20260099", item.Tid);
            Assert.True(item.AddTime > DateTime.Now.AddHours(-1));
            Assert.Equal("T恤", TradeItem.ConvertQueryResponse(new Dictionary<string, object> { { "title", "T恤" } }).Title);
        }

        static string Refund(Account buyer, string wid)
        {
            Ok("TRADE", "TRADEADD", Order(wid, buyer.PayPwd, 1));
            var orderid = Search(0).Single().Orderid;
            // The refund amount of 120.25 is the 100.25 price plus the 20 EMS fee. Afterwards the
            // caller is still logged on as the buyer.
            Ok("TRADE", "TRADEREFUND", P("orderid", orderid, "paypass", buyer.PayPwd, "type", (int?)1, "recstate", (int?)2,
                "retstate", (int?)1, "reason", (int?)1, "amount", (double?)120.25, "explain", "卖家缺货"));
            Assert.Equal(1, Search(0).Single().Rfstatus);
            return orderid;
        }

        [Fact]
        public void TheSellerRefusesARefund()
        {
            Account seller;
            string wid;
            var buyer = Market(out seller, out wid);
            var orderid = Refund(buyer, wid);
            LogOn(seller);
            Ok("TRADE", "TRADEREFUSE", P("orderid", orderid, "paypass", seller.PayPwd));
            Assert.Equal(2, Search(0).Single().Rfstatus);
        }

        [Fact]
        public void TheSellerAgreesToARefundAndTheBuyerIsPaidBack()
        {
            Account seller;
            string wid;
            var buyer = Market(out seller, out wid);
            var orderid = Refund(buyer, wid);
            LogOn(seller);
            Ok("TRADE", "TRADEAGREE", P("orderid", orderid, "paypass", seller.PayPwd));
            Assert.Equal(4, Search(0).Single().Order_status);
            LogOn(buyer);
            // The agreed refund returns the whole 120.25, so the buyer's 1000 − 120.25 + 120.25 is
            // back to 1000.
            Assert.Equal(1000d, Balance());
        }

        [Fact]
        public void TradeFinishPaysTheSeller()
        {
            Account seller;
            string wid;
            var buyer = Market(out seller, out wid);
            Ok("TRADE", "TRADEADD", Order(wid, buyer.PayPwd, 1));
            var orderid = Search(0).Single().Orderid;
            // TRADEFINISH is sent as a TradefinishRequest executed against a new Harness. It
            // reuses the engine's current token instead of going through Ok.
            var reply = new TradefinishRequest { UserId = buyer.Id, Token = Engine.CurrentContext.Token, Orderid = orderid, Paypass = buyer.PayPwd }.Execute(new Harness());
            Assert.False(reply.StatusInformation.IsError);
            Assert.Equal(3, Search(0).Single().Order_status);
            LogOn(seller);
            // The seller was never credited, so the 120.25 now held is the finished order's full
            // price plus EMS.
            Assert.Equal(120.25, Balance(), 6);
        }

        [Fact]
        public void TradeSendNeedsTheSupplyLevel()
        {
            // A fresh user from NewSession lacks the level that TRADESEND asks for.
            NewSession();
            var outcome = Run("TRADE", "TRADESEND", P("orderid", "10000", "out_sid", "SF1", "company_code", "SF"));
            Assert.Contains("required higher User Level", outcome.Exception.TraceDescription);
        }

        [Fact]
        public void AStaleTokenInSoftOrTradeLogsTheSessionOut()
        {
            var a = NewSession();
            LogOnElsewhere(a);
            // LogOnElsewhere makes the token stale, and SOFT and TRADE both report this with
            // status 3. The LogOn in between restores a valid session for the second check.
            LoggedOut(Run("SOFT", "QUERYALLCODE", P()), 3);
            LogOn(a);
            LogOnElsewhere(a);
            LoggedOut(Run("TRADE", "TRADESEARCH", P("status", (int?)0, "starttime", DateTime.Now.AddDays(-1), "endtime", DateTime.Now.AddDays(1), "page_no", (int?)1)), 3);
        }
    }
}

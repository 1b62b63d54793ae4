/*
 * Checks the lookup tables that StaticFieldsFactory serves. Each instance property returns the
 * same DataSet on every read. The shop-item set links its top classes to subclasses, and then to
 * TOP category rows, through the ShopItemInfoDataSet relations.
 */
using System.Data;
using System.Linq;
using cn.fennonex.desktop.fenxiao.service.model.stat;
using cn.fennonex.desktop.fenxiao.service.model.stat.shop;
using Xunit;

namespace Tests
{
    public class StaticFieldsTests
    {
        /// <summary>
        /// Reads the Name column of each row in row order. A DBNull value there would fail the
        /// string cast.
        /// </summary>
        static string[] Names(DataRow[] rows)
        {
            return rows.Select(r => (string)r["Name"]).ToArray();
        }

        [Fact]
        public void ShopItemInfoHoldsTheClassTree()
        {
            var set = StaticFieldsFactory.ShopItemInfoInstance;
            Assert.Same(set, StaticFieldsFactory.ShopItemInfoInstance);
            // Select() with no filter returns every row, so this fixes both the five top classes
            // and their table order.
            Assert.Equal(new[] { "服装", "鞋包", "3C电子、小家电", "小商品", "其他热门" }, Names(set.ShopItemClass.Select()));
            var clothes = set.ShopItemClass.Select("Name = '服装'").Single();
            var subClasses = clothes.GetChildRows(ShopItemInfoDataSet.ClassToSubClass);
            Assert.Contains("男装", Names(subClasses));
            var men = subClasses.Single(r => (string)r["Name"] == "男装");
            // The TOPCid of the T恤 row is the same category id that TopTests uses when it adds
            // items.
            var tshirt = men.GetChildRows(ShopItemInfoDataSet.SubClassToTOPClass).Single(r => (string)r["Name"] == "T恤");
            Assert.Equal("50000436", tshirt["TOPCid"]);
            Assert.Equal(true, set.TOPItemStatus.Select("Key = 'on_sale'").Single()["OnShelf"]);
        }

        [Fact]
        public void TradeItemInfoHoldsStatesAndReasons()
        {
            var set = StaticFieldsFactory.TradeItemInfoInstance;
            Assert.Same(set, StaticFieldsFactory.TradeItemInfoInstance);
            // The ids must run from 0 to 4 with no gaps, in table order.
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, set.TradeStatus.Select().Select(r => (int)r["Id"]).ToArray());
            Assert.Equal(9, set.TradeRefuseReason.Rows.Count);
            Assert.Equal("其他", set.TradeRefuseReason.Select("Id = 9").Single()["Name"]);
        }

        [Fact]
        public void ProvinceAndCityListsTheCitiesOfAProvince()
        {
            var set = StaticFieldsFactory.ProvinceAndCityInfoInstance;
            Assert.Same(set, StaticFieldsFactory.ProvinceAndCityInfoInstance);
            var cities = set.ProvinceAndCity.Select("Province = '安徽'").Select(r => (string)r["City"]).ToArray();
            Assert.Equal("合肥", cities[0]);
            Assert.Contains("阜阳", cities);
        }
    }
}

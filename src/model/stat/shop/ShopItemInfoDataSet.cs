/*
 * Builds the shop lookup data: a three-level category tree of class, subclass and TOP class
 * tables, plus code tables and a keyed item-status table. The constructor creates all seven
 * tables, then two relations tying each tree level to its parent's RowId. Tree rows must be added
 * top-down, because each lower level's Add method takes the already added parent row and copies
 * its RowId.
 */
using System;
using System.Data;

namespace cn.fennonex.desktop.fenxiao.service.model.stat.shop
{
    /// <summary>
    /// 商品静态数据集：商品类目（1级、2级及淘宝类目）、上架、审核、下架原因及淘宝商品状态
    /// 编号在不同上级类目下会重复，所以类目之间以自增的 RowId 关联，编号本身不作唯一约束
    /// </summary>
    public class ShopItemInfoDataSet : DataSet
    {
        /// <summary>
        /// Links a class row's RowId to its subclasses' ClassRowId; passing this name to
        /// GetChildRows on a class row returns its subclass rows.
        /// </summary>
        public const string ClassToSubClass = "ShopItemClass_ShopItemSubClass";
        public const string SubClassToTOPClass = "ShopItemSubClass_ShopItemTOPClass";

        /// <summary>
        /// Typed row that the class table creates through its two overrides, which is what lets the
        /// cast in AddShopItemClassRow succeed.
        /// </summary>
        public class ShopItemClassRow : DataRow
        {
            internal ShopItemClassRow(DataRowBuilder builder) : base(builder) { }
        }

        public class ShopItemSubClassRow : DataRow
        {
            internal ShopItemSubClassRow(DataRowBuilder builder) : base(builder) { }
        }

        public class ShopItemClassDataTable : DataTable
        {
            public ShopItemClassDataTable() : base("ShopItemClass")
            {
                // Auto-increment defaults to seed 0 and step 1, so the first class row gets RowId
                // 0 and the next gets 1. The Add method passes null here so the value is
                // generated.
                Columns.Add("RowId", typeof(int)).AutoIncrement = true;
                Columns.Add("Id", typeof(int));
                Columns.Add("Name", typeof(string));
            }

            protected override Type GetRowType() { return typeof(ShopItemClassRow); }
            /// <summary>
            /// Both overrides are needed for typed rows: without NewRowFromBuilder, Rows.Add would
            /// build a plain DataRow and the cast below would throw InvalidCastException.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ShopItemClassRow(builder); }

            public ShopItemClassRow AddShopItemClassRow(int id, string name)
            {
                return (ShopItemClassRow)Rows.Add(null, id, name);
            }
        }

        public class ShopItemSubClassDataTable : DataTable
        {
            public ShopItemSubClassDataTable() : base("ShopItemSubClass")
            {
                Columns.Add("RowId", typeof(int)).AutoIncrement = true;
                Columns.Add("Id", typeof(int));
                Columns.Add("ClassRowId", typeof(int));
                Columns.Add("Name", typeof(string));
            }

            protected override Type GetRowType() { return typeof(ShopItemSubClassRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ShopItemSubClassRow(builder); }

            public ShopItemSubClassRow AddShopItemSubClassRow(int id, ShopItemClassRow parent, string name)
            {
                // Two classes with RowId 0 and 1 can each hold a subclass with Id 5, and those
                // rows differ by ClassRowId 0 versus 1. A ClassRowId that matches no class row is
                // refused by the relation's foreign key constraint.
                return (ShopItemSubClassRow)Rows.Add(null, id, parent["RowId"], name);
            }
        }

        /// <summary>
        /// Leaf of the tree: it has no RowId, so no other row can refer to its rows, and its Add
        /// method returns a plain DataRow.
        /// </summary>
        public class ShopItemTOPClassDataTable : DataTable
        {
            public ShopItemTOPClassDataTable() : base("ShopItemTOPClass")
            {
                Columns.Add("Id", typeof(int));
                Columns.Add("SubClassRowId", typeof(int));
                Columns.Add("Name", typeof(string));
                Columns.Add("TOPCid", typeof(string));
            }

            public DataRow AddShopItemTOPClassRow(int id, ShopItemSubClassRow parent, string name, string topCid)
            {
                return Rows.Add(id, parent["RowId"], name, topCid);
            }
        }

        public class ShopItemShelvesDataTable : CodeNameTable
        {
            public ShopItemShelvesDataTable() : base("ShopItemShelves") { }
            public DataRow AddShopItemShelvesRow(int id, string name) { return Rows.Add(id, name); }
        }

        public class ShopItemExamineDataTable : CodeNameTable
        {
            public ShopItemExamineDataTable() : base("ShopItemExamine") { }
            public DataRow AddShopItemExamineRow(int id, string name) { return Rows.Add(id, name); }
        }

        public class UndercarriageReasonDataTable : CodeNameTable
        {
            public UndercarriageReasonDataTable() : base("UndercarriageReason") { }
            public DataRow AddUndercarriageReasonRow(int id, string name) { return Rows.Add(id, name); }
        }

        /// <summary>
        /// Keyed by a string Key instead of an integer Id, with an OnShelf flag for each status.
        /// </summary>
        public class TOPItemStatusDataTable : DataTable
        {
            public TOPItemStatusDataTable() : base("TOPItemStatus")
            {
                Columns.Add("Key", typeof(string));
                Columns.Add("Name", typeof(string));
                Columns.Add("OnShelf", typeof(bool));
            }

            public DataRow AddTOPItemStatusRow(string key, string name, bool onShelf) { return Rows.Add(key, name, onShelf); }
        }

        public ShopItemClassDataTable ShopItemClass { get; private set; }
        public ShopItemSubClassDataTable ShopItemSubClass { get; private set; }
        public ShopItemTOPClassDataTable ShopItemTOPClass { get; private set; }
        public ShopItemShelvesDataTable ShopItemShelves { get; private set; }
        public ShopItemExamineDataTable ShopItemExamine { get; private set; }
        public UndercarriageReasonDataTable UndercarriageReason { get; private set; }
        public TOPItemStatusDataTable TOPItemStatus { get; private set; }

        public ShopItemInfoDataSet() : base("ShopItemInfoDataSet")
        {
            Tables.Add(ShopItemClass = new ShopItemClassDataTable());
            Tables.Add(ShopItemSubClass = new ShopItemSubClassDataTable());
            Tables.Add(ShopItemTOPClass = new ShopItemTOPClassDataTable());
            Tables.Add(ShopItemShelves = new ShopItemShelvesDataTable());
            Tables.Add(ShopItemExamine = new ShopItemExamineDataTable());
            Tables.Add(UndercarriageReason = new UndercarriageReasonDataTable());
            Tables.Add(TOPItemStatus = new TOPItemStatusDataTable());
            // Relations can only be added once both tables are in Tables, so these follow the
            // table adds. Each relation also puts a unique constraint on the parent RowId and a
            // foreign key on the child column.
            Relations.Add(ClassToSubClass, ShopItemClass.Columns["RowId"], ShopItemSubClass.Columns["ClassRowId"]);
            Relations.Add(SubClassToTOPClass, ShopItemSubClass.Columns["RowId"], ShopItemTOPClass.Columns["SubClassRowId"]);
        }
    }
}

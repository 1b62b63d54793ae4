/*
 * Holds six trade lookup tables, each a CodeNameTable with Id and Name columns, a fixed table name
 * and a typed Add method. The constructor creates each table, keeps it in its property and adds it
 * to Tables. No relations or keys are set, so duplicate Ids are accepted and the tables can be
 * filled in any order.
 */
using System.Data;

namespace cn.fennonex.desktop.fenxiao.service.model.stat.trade
{
    /// <summary>
    /// 交易静态数据集：交易状态、物流方式及退款相关类目
    /// </summary>
    public class TradeItemInfoDataSet : DataSet
    {
        public class TradeStatusDataTable : CodeNameTable
        {
            public TradeStatusDataTable() : base("TradeStatus") { }
            /// <summary>
            /// Values go in column order, Id then Name: an id of 3 and name "x" add the row (3,
            /// "x"), and the added row is returned. The other five Add methods work the same way.
            /// </summary>
            public DataRow AddTradeStatusRow(int id, string name) { return Rows.Add(id, name); }
        }

        public class PostWayDataTable : CodeNameTable
        {
            public PostWayDataTable() : base("PostWay") { }
            public DataRow AddPostWayRow(int id, string name) { return Rows.Add(id, name); }
        }

        public class TradeRefuseTypeDataTable : CodeNameTable
        {
            public TradeRefuseTypeDataTable() : base("TradeRefuseType") { }
            public DataRow AddTradeRefuseTypeRow(int id, string name) { return Rows.Add(id, name); }
        }

        public class TradeRefuseRecStatusDataTable : CodeNameTable
        {
            public TradeRefuseRecStatusDataTable() : base("TradeRefuseRecStatus") { }
            public DataRow AddTradeRefuseRecStatusRow(int id, string name) { return Rows.Add(id, name); }
        }

        public class TradeRefuseRetStatusDataTable : CodeNameTable
        {
            public TradeRefuseRetStatusDataTable() : base("TradeRefuseRetStatus") { }
            public DataRow AddTradeRefuseRetStatusRow(int id, string name) { return Rows.Add(id, name); }
        }

        public class TradeRefuseReasonDataTable : CodeNameTable
        {
            public TradeRefuseReasonDataTable() : base("TradeRefuseReason") { }
            public DataRow AddTradeRefuseReasonRow(int id, string name) { return Rows.Add(id, name); }
        }

        public TradeStatusDataTable TradeStatus { get; private set; }
        public PostWayDataTable PostWay { get; private set; }
        public TradeRefuseTypeDataTable TradeRefuseType { get; private set; }
        public TradeRefuseRecStatusDataTable TradeRefuseRecStatus { get; private set; }
        public TradeRefuseRetStatusDataTable TradeRefuseRetStatus { get; private set; }
        public TradeRefuseReasonDataTable TradeRefuseReason { get; private set; }

        /// <summary>
        /// Each table name must be unique within the data set, because adding a second table with
        /// the same name throws. The names also serve as keys, e.g. Tables["PostWay"] returns
        /// PostWay.
        /// </summary>
        public TradeItemInfoDataSet() : base("TradeItemInfoDataSet")
        {
            Tables.Add(TradeStatus = new TradeStatusDataTable());
            Tables.Add(PostWay = new PostWayDataTable());
            Tables.Add(TradeRefuseType = new TradeRefuseTypeDataTable());
            Tables.Add(TradeRefuseRecStatus = new TradeRefuseRecStatusDataTable());
            Tables.Add(TradeRefuseRetStatus = new TradeRefuseRetStatusDataTable());
            Tables.Add(TradeRefuseReason = new TradeRefuseReasonDataTable());
        }
    }
}

/*
 * Holds one table of province and city string pairs. The constructor creates it, adds it to Tables
 * and exposes it read-only through ProvinceAndCity.
 */
using System.Data;

namespace cn.fennonex.desktop.fenxiao.service.model.stat
{
    /// <summary>
    /// 省市静态数据集
    /// </summary>
    public class ProvinceAndCityInfoDataSet : DataSet
    {
        /// <summary>
        /// 省份与城市
        /// </summary>
        public class ProvinceAndCityDataTable : DataTable
        {
            public ProvinceAndCityDataTable() : base("ProvinceAndCity")
            {
                Columns.Add("Province", typeof(string));
                Columns.Add("City", typeof(string));
            }

            /// <summary>
            /// Values go in column order, province first; the added row is returned.
            /// </summary>
            public DataRow AddProvinceAndCityRow(string province, string city) { return Rows.Add(province, city); }
        }

        public ProvinceAndCityDataTable ProvinceAndCity { get; private set; }

        public ProvinceAndCityInfoDataSet() : base("ProvinceAndCityInfoDataSet")
        {
            Tables.Add(ProvinceAndCity = new ProvinceAndCityDataTable());
        }
    }
}

/*
 * Base table with an integer Id column and a string Name column, in that order, for code-to-name
 * lookups.
 */
using System.Data;

namespace cn.fennonex.desktop.fenxiao.service.model.stat
{
    /// <summary>
    /// 编号与名称两列的静态数据表
    /// </summary>
    public class CodeNameTable : DataTable
    {
        public CodeNameTable(string tableName) : base(tableName)
        {
            Columns.Add("Id", typeof(int));
            Columns.Add("Name", typeof(string));
        }
    }
}

using System;
using System.Data;
using System.Linq;

namespace ZENSANIA.Data
{
    public static class MatrixExtensions
    {
        /// <summary>
        /// 每个列名一列，类型取该列第一个非空值的类型（全为空时为 object），空值写为 DBNull
        /// </summary>
        public static DataTable ToDataTable(this Matrix matrix)
        {
            var table = new DataTable();
            for (int index = 0; index < matrix.Columns.Length; index++)
            {
                var first = matrix.Rows.Select(row => row[index]).FirstOrDefault(value => value != null);
                table.Columns.Add(matrix.Columns[index], first == null ? typeof(object) : first.GetType());
            }
            foreach (var row in matrix.Rows)
                table.Rows.Add(row.Select(value => value ?? DBNull.Value).ToArray());
            return table;
        }
    }
}

using System.Collections.Generic;

namespace ZENSANIA.Data
{
    /// <summary>
    /// 查询结果：列名与各行的值
    /// </summary>
    public class Matrix
    {
        public Matrix(params string[] columns)
        {
            Columns = columns;
            Rows = new List<object[]>();
        }

        public string[] Columns { get; private set; }

        public List<object[]> Rows { get; private set; }
    }
}

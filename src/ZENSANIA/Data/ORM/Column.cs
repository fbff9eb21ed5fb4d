using System.Data;
using System.Reflection;

namespace ZENSANIA.Data.ORM
{
    /// <summary>
    /// 实体列
    /// </summary>
    public class Column
    {
        public string Name { get; set; }

        public DbType DataType { get; set; }

        /// <summary>
        /// 承载该列的属性；没有属性时为 null
        /// </summary>
        public PropertyInfo Property { get; set; }
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ZENSANIA.Data.ORM
{
    /// <summary>
    /// 数据实体基类：每个公共实例属性是一列
    /// </summary>
    public abstract class BaseDataEntity : IBaseDataEntity
    {
        /// <summary>
        /// 每个公共实例属性一列（索引器除外），按声明顺序
        /// </summary>
        public IList<Column> GetColumns()
        {
            return GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetIndexParameters().Length == 0)
                .OrderBy(p => p.MetadataToken)
                .Select(p => new Column { Name = p.Name, Property = p })
                .ToList();
        }

        public object this[Column column]
        {
            get { return column.Property.GetValue(this, null); }
        }
    }
}

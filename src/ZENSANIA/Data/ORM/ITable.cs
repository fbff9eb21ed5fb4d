using System.Collections.Generic;

namespace ZENSANIA.Data.ORM
{
    /// <summary>
    /// 实体表，由调用者实现
    /// </summary>
    public interface ITable
    {
        IList<Column> Columns { get; }

        IList<IEntity> Rows { get; }
    }
}

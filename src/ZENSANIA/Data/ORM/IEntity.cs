using System.Collections.Generic;

namespace ZENSANIA.Data.ORM
{
    /// <summary>
    /// 实体表中的一行，由调用者实现
    /// </summary>
    public interface IEntity
    {
        IList<Column> Columns { get; }

        ITable Table { get; }
    }
}

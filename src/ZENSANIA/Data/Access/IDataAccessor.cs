using System.Collections.Generic;

namespace ZENSANIA.Data.Access
{
    /// <summary>
    /// 数据提取器，由宿主程序提供
    /// </summary>
    public interface IDataAccessor
    {
        /// <summary>
        /// 执行查询；参数（名称如 @Name）作为查询参数绑定，不拼入语句
        /// </summary>
        Matrix QueryMatrix(string sql, IDictionary<string, object> parameters = null);
    }
}

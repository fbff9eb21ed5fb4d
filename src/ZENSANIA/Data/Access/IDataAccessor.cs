namespace ZENSANIA.Data.Access
{
    /// <summary>
    /// 数据提取器，由宿主程序提供
    /// </summary>
    public interface IDataAccessor
    {
        Matrix QueryMatrix(string sql);
    }
}

namespace ZENSANIA.Modularization
{
    /// <summary>
    /// 宿主程序加载的模块
    /// </summary>
    public interface IModule
    {
    }
}

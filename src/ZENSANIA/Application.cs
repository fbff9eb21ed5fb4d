using ZENSANIA.Modularization;

namespace ZENSANIA
{
    /// <summary>
    /// 宿主应用程序；由宿主设置 Instance
    /// </summary>
    public abstract class Application
    {
        public static Application Instance { get; set; }

        public abstract void CloseModule(IModule module);
    }
}

using System;

namespace ZENSANIA.Modularization
{
    /// <summary>
    /// 宿主程序加载的插件
    /// </summary>
    public interface IAddIn
    {
        string Name { get; }

        Guid Guid { get; }

        string Group { get; }

        string Version { get; }

        string Developer { get; }

        string Description { get; }

        void Close();

        void Start(params object[] parameters);
    }
}

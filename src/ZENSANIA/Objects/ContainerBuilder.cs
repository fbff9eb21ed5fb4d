using System;
using System.Collections.Generic;

namespace ZENSANIA.Objects
{
    public static class ContainerBuilder
    {
        private static readonly ComponentContainer defaultContainer = new ComponentContainer();

        public static ComponentContainer GetDefaultContainer()
        {
            return defaultContainer;
        }
    }

    /// <summary>
    /// 组件容器：宿主程序放入的实例，按类型取出
    /// </summary>
    public class ComponentContainer
    {
        private readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();

        public void SetComponentInstance<T>(T instance)
        {
            instances[typeof(T)] = instance;
        }

        /// <summary>
        /// 宿主为 T 放入的实例；没有时为 null
        /// </summary>
        public T GetComponentInstance<T>() where T : class
        {
            return instances.TryGetValue(typeof(T), out object instance) ? (T)instance : null;
        }
    }
}

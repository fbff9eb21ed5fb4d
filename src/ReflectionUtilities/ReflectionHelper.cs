using System.Reflection;

namespace ReflectionUtilities
{
  internal class ReflectionHelper
  {
      public static object GetPropertyValue(object target, string propertyName)
      {
          // DeclaredOnly skips inherited properties, so a property defined on a base class of
          // target is not found and InvokeMember throws.
          return target.GetType().InvokeMember(propertyName, BindingFlags.GetProperty
              | BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public |
              BindingFlags.NonPublic, null, target, new object[0]);
      }
   }
}

/*
 * Reads a named instance property, public or non-public, from an object through reflection,
 * calling its getter with no arguments.
 */
using System.Reflection;

namespace ReflectionUtilities
{
  internal class ReflectionHelper
  {
      public static object GetPropertyValue(object target, string propertyName)
      {
          return target.GetType().InvokeMember(propertyName, BindingFlags.GetProperty
              | BindingFlags.Instance | BindingFlags.Public |
              BindingFlags.NonPublic, null, target, new object[0]);
      }
   }
}

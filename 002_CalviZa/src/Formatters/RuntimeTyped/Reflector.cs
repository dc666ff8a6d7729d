using System;
using System.Reflection;

namespace CalviZa.Formatters.RuntimeTyped
{
    public static class Reflector
    {
        /// <summary>
        /// The instance field of that name, public or not.
        /// </summary>
        public static FieldInfo GetField(Type type, string name)
        {
            return type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }
    }
}

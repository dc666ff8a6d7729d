/*
 * Finds the constructed form of a generic type definition that a type implements or is.
 */
using System;
using System.Linq;

namespace CalviZa.Reflection
{
    public static class ReflectionUtility
    {
        public static Type GetInterface(Type type, Type interfaceType)
        {
            // Checks the type's interfaces before the type itself and returns null if none
            // matches. For example, List<int> with IEnumerable<> gives IEnumerable<int>.
            return type.GetInterfaces().Concat(new[] { type }).FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == interfaceType);
        }
    }
}

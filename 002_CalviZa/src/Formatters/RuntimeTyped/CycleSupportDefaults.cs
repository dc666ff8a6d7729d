using System;
using System.Collections.Concurrent;

namespace CalviZa.Formatters.RuntimeTyped
{
    /// <summary>
    /// Whether instances of a type get an ID by default: reference types do, except strings.
    /// </summary>
    public static class CycleSupportDefaults
    {
        public static readonly TypeSet Sets = new TypeSet();

        public sealed class TypeSet
        {
            private readonly ConcurrentDictionary<Type, bool> _supported = new ConcurrentDictionary<Type, bool>();

            public bool this[Type type] => _supported.GetOrAdd(type, t => !t.IsValueType && t != typeof(string));
        }
    }
}

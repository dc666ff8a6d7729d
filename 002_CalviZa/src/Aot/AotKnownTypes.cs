using System;
using System.Collections.Generic;

namespace CalviZa.Aot
{
    /// <summary>
    /// The types that generated formatters have registered with a serialiser as known, so that a
    /// value of such a type is written through the shared formatter of its declared type.
    /// </summary>
    public class AotKnownTypes
    {
        private readonly HashSet<Type> _knownTypes = new HashSet<Type>();

        public void AddKnownType(Type type) => _knownTypes.Add(type);

        public bool KnownType(Type type) => _knownTypes.Contains(type);
    }
}

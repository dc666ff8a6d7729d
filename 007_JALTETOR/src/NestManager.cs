using System;
using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Keeps track of which nests (tutorial and level set-ups) are loaded.
    /// </summary>
    public class NestManager
    {
        public static NestManager Instance { get; } = new NestManager();

        private readonly HashSet<Type> _loaded = new HashSet<Type>();

        public bool IsLoaded<T>() => _loaded.Contains(typeof(T));
    }
}

using System;
using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The player's services, one of each type, made on first use.
    /// </summary>
    public static class PlayerService
    {
        private static readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        public static T GetService<T>() where T : class, new()
        {
            if (!_services.TryGetValue(typeof(T), out object service))
                _services[typeof(T)] = service = new T();
            return (T)service;
        }
    }
}

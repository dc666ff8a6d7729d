using System;
using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Finds the game's services by type: each service registers itself (or is registered at
    /// start-up) and callers look it up without holding a reference.
    /// </summary>
    public class ServiceLocator
    {
        private static readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        public static ServiceLocator Instance { get; } = new ServiceLocator();

        public static void Register<T>(T service) where T : class => _services[typeof(T)] = service;

        public static void Unregister<T>() where T : class => _services.Remove(typeof(T));

        public static T Get<T>() where T : class => _services.TryGetValue(typeof(T), out var service) ? (T)service : null;

        public static bool TryGet<T>(out T service) where T : class
        {
            service = Get<T>();
            return service != null;
        }

        public T GetService<T>() where T : class => Get<T>();

        /// <summary> The registered service of type T, or null. </summary>
        public T TryResolve<T>() where T : class => Get<T>();

        /// <summary> The registered service of type T; throws when none is registered. </summary>
        public T Resolve<T>() where T : class => Get<T>() ?? throw new InvalidOperationException($"No {typeof(T).Name} registered");

        public BuildLogicConfig BuildLogicConfig => Get<BuildLogicConfig>();

        public DefinitionsService DefinitionsService => Get<DefinitionsService>();

        public EntityHandlerService EntityHandlerService => Get<EntityHandlerService>();
    }
}

using System;
using System.Collections.Generic;

namespace BELLENO.Core
{
    /// <summary>
    /// Registry of the one instance of each service type, and helpers to throw from expressions.
    /// </summary>
    public static class Singleton
    {
        private static readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

        public static void Set<T>(T instance) where T : class
        {
            if (instance == null)
                _instances.Remove(typeof(T));
            else
                _instances[typeof(T)] = instance;
        }

        /// <summary>
        /// The registered instance of T, or null when there is none.
        /// </summary>
        public static T Get<T>() where T : class
        {
            return _instances.TryGetValue(typeof(T), out var instance) ? (T)instance : null;
        }

        public static bool Has<T>() where T : class => _instances.ContainsKey(typeof(T));

        public static void LogWarning(Logging.LogChannel channel, FormattableString message)
        {
            Logging.Logger.DefaultInstance.Write(Logging.LogLevel.Warning, channel, message?.ToString());
        }

        public static void LogError(Logging.LogChannel channel, FormattableString message)
        {
            Logging.Logger.DefaultInstance.Write(Logging.LogLevel.Error, channel, message?.ToString());
        }

        public static void Throw<TException>(string message) where TException : Exception
        {
            throw (TException)Activator.CreateInstance(typeof(TException), message);
        }

        /// <summary>
        /// Throws; typed to return TResult so it can stand in an expression.
        /// </summary>
        public static TResult Throw<TException, TResult>(string message) where TException : Exception
        {
            throw (TException)Activator.CreateInstance(typeof(TException), message);
        }
    }
}

using System;
using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Registry of the task definitions whose game events are listened for, and the triggers they
    /// received, by graph index.
    /// </summary>
    public static class TaskUtil
    {
        private static readonly HashSet<Type> _registered = new HashSet<Type>();
        private static readonly Dictionary<Type, List<(int graphIndex, object system)>> _triggers = new Dictionary<Type, List<(int, object)>>();

        public static bool IsRegistered<D>() => _registered.Contains(typeof(D));

        public static void RegisterTaskEvents<D>(bool duringInitialize)
        {
            _registered.Add(typeof(D));
        }

        public static void DeregisterTaskEvents<D>()
        {
            _registered.Remove(typeof(D));
            _triggers.Remove(typeof(D));
        }

        /// <summary>
        /// Records a trigger of the definition's event for the graph index; ignored while not registered.
        /// </summary>
        public static void TriggerTaskEvents<D>(int graphIndex, object system)
        {
            if (!_registered.Contains(typeof(D)))
                return;
            if (!_triggers.TryGetValue(typeof(D), out var list))
                _triggers[typeof(D)] = list = new List<(int, object)>();
            list.Add((graphIndex, system));
        }
    }
}

using System.Collections.Generic;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Names of the predefined GOOSE constants, by id.
    /// </summary>
    public static class GOOSE
    {
        private static readonly Dictionary<int, string> _predefinedConstNames = new Dictionary<int, string>();

        /// <summary>
        /// Logs an error of the GOOSE graphs.
        /// </summary>
        public static void LogError(string message) => UnityEngine.Debug.LogError("[GOOSE] " + message);

        public static void RegisterPredefinedConst(int uid, string name) => _predefinedConstNames[uid] = name;

        /// <summary>
        /// The registered name, or null for an id never registered.
        /// </summary>
        public static string GetPredefinedConstName(int uid) => _predefinedConstNames.TryGetValue(uid, out var name) ? name : null;

        /// <summary>
        /// Managed graphs by the uid their ECGraph component carries.
        /// </summary>
        public static class ManagedGraph
        {
            private static readonly Dictionary<int, object> _graphs = new Dictionary<int, object>();

            public static void set(int uid, object graph) => _graphs[uid] = graph;

            public static void remove(int uid) => _graphs.Remove(uid);

            public static object get(int uid) => _graphs.TryGetValue(uid, out var graph) ? graph : null;
        }
    }
}

using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace JALTETOR
{
    /// <summary>
    /// The registry of the game's config assets, one per config type. LoadDefaultSystemConfig fills
    /// it from the config assets that are loaded; GetConfig returns the one of the asked type, or
    /// null when none is loaded.
    /// </summary>
    public static class ConfigManager
    {
        private static readonly Dictionary<Type, Object> _configs = new Dictionary<Type, Object>();

        public static FrontEndConfig FrontEndConfig => GetConfig<FrontEndConfig>();

        public static T GetConfig<T>() where T : Object
        {
            return _configs.TryGetValue(typeof(T), out Object config) ? (T)config : null;
        }

        public static void LoadDefaultSystemConfig()
        {
            foreach (ScriptableObject config in Resources.FindObjectsOfTypeAll<ScriptableObject>())
            {
                if (!_configs.ContainsKey(config.GetType()))
                    _configs.Add(config.GetType(), config);
            }
        }
    }
}

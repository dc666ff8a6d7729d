// Stand-in for the Unity engine's UnityEngine.Resources, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Assets built into the player: the asset and prefab files (PrefabFile) in the program's "Resources"
    /// folder, each found by its path there without the extension ("Timeline/TimelineConfig" for
    /// Resources/Timeline/TimelineConfig.asset.json) and built once; a path with no file finds nothing.
    /// </summary>
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

        /// <summary>The folder the shipped Resources files are in.</summary>
        internal static string Folder => Path.Combine(AppContext.BaseDirectory, "Resources");

        public static Object Load(string path) => Load(path, typeof(Object));

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset;
            lock (s_Loaded)
            {
                if (!s_Loaded.TryGetValue(path, out asset))
                {
                    string file = Path.Combine(Folder, path);
                    if (File.Exists(file + PrefabFile.AssetExtension))
                        asset = PrefabFile.LoadAsset(file + PrefabFile.AssetExtension);
                    else if (File.Exists(file + PrefabFile.Extension))
                        asset = PrefabFile.Load(file + PrefabFile.Extension);
                    s_Loaded[path] = asset;
                }
            }
            return asset != null && systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        /// <summary>Every live object of the type, active or not.</summary>
        public static T[] FindObjectsOfTypeAll<T>() where T : Object => Object.FindObjectsOfType<T>(true);

        public static Object[] FindObjectsOfTypeAll(Type type) => Object.FindObjectsOfType(type, true);

        public static ResourceRequest LoadAsync(string path) => LoadAsync(path, typeof(Object));

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest request = new ResourceRequest();
            request.Finish();
            return request;
        }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object => LoadAsync(path, typeof(T));
    }
}

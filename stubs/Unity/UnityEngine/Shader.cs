// Stand-in for the Unity engine's UnityEngine.Shader, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A shader known by name, and the global shader values the code sets and reads.</summary>
    public sealed class Shader : Object
    {
        private static readonly Dictionary<string, int> s_PropertyIds = new Dictionary<string, int>();
        private static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
        private static readonly HashSet<string> s_GlobalKeywords = new HashSet<string>();
        internal static readonly Dictionary<int, object> s_Globals = new Dictionary<int, object>();
        public int renderQueue { get; internal set; } = 2000;

        public static Shader Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            // Any unknown name makes and keeps a new shader, unlike Unity, which gives null for a
            // shader it cannot find.
            if (!s_Shaders.TryGetValue(name, out Shader shader))
            {
                shader = new Shader { name = name };
                s_Shaders[name] = shader;
            }
            return shader;
        }

        public static int PropertyToID(string name)
        {
            lock (s_PropertyIds)
            {
                if (!s_PropertyIds.TryGetValue(name, out int id))
                {
                    id = s_PropertyIds.Count + 1;
                    s_PropertyIds[name] = id;
                }
                return id;
            }
        }

        public static UnityEngine.Rendering.GlobalKeyword[] globalKeywords
        {
            get
            {
                List<UnityEngine.Rendering.GlobalKeyword> all = new List<UnityEngine.Rendering.GlobalKeyword>();
                foreach (string keyword in s_GlobalKeywords) all.Add(new UnityEngine.Rendering.GlobalKeyword(keyword));
                return all.ToArray();
            }
        }

        public static void EnableKeyword(string keyword) => s_GlobalKeywords.Add(keyword);
        public static void DisableKeyword(string keyword) => s_GlobalKeywords.Remove(keyword);

        public static void SetGlobalFloat(string name, float value) => s_Globals[PropertyToID(name)] = value;
        public static void SetGlobalFloat(int nameID, float value) => s_Globals[nameID] = value;
        public static void SetGlobalVector(string name, Vector4 value) => s_Globals[PropertyToID(name)] = value;
        public static void SetGlobalVector(int nameID, Vector4 value) => s_Globals[nameID] = value;
        public static void SetGlobalColor(string name, Color value) => s_Globals[PropertyToID(name)] = value;
        public static void SetGlobalColor(int nameID, Color value) => s_Globals[nameID] = value;
        public static void SetGlobalTexture(string name, Texture value) => s_Globals[PropertyToID(name)] = value;
        public static void SetGlobalTexture(int nameID, Texture value) => s_Globals[nameID] = value;
        public static void SetGlobalVectorArray(string name, Vector4[] values) => s_Globals[PropertyToID(name)] = values;
        public static void SetGlobalVectorArray(int nameID, Vector4[] values) => s_Globals[nameID] = values;
        public static void SetGlobalVectorArray(string name, List<Vector4> values) => s_Globals[PropertyToID(name)] = values.ToArray();
        public static void SetGlobalVectorArray(int nameID, List<Vector4> values) => s_Globals[nameID] = values.ToArray();
        public static int GetGlobalInt(string name) => GetGlobalInt(PropertyToID(name));
        public static int GetGlobalInt(int nameID) => s_Globals.TryGetValue(nameID, out object v) && v is int i ? i : 0;
    }
}

// Stand-in for the Unity engine's UnityEngine.JsonUtility, not the real one: only the members this project calls.
using System;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>Reads and writes JSON of an object's public fields.</summary>
    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions { IncludeFields = true, IgnoreReadOnlyProperties = true };
        private static readonly JsonSerializerOptions s_Pretty = new JsonSerializerOptions { IncludeFields = true, IgnoreReadOnlyProperties = true, WriteIndented = true };

        public static string ToJson(object obj) => ToJson(obj, false);

        public static string ToJson(object obj, bool prettyPrint) => obj == null ? string.Empty : JsonSerializer.Serialize(obj, obj.GetType(), prettyPrint ? s_Pretty : s_Options);

        public static T FromJson<T>(string json) => string.IsNullOrEmpty(json) ? default : JsonSerializer.Deserialize<T>(json, s_Options);

        public static object FromJson(string json, Type type) => string.IsNullOrEmpty(json) ? null : JsonSerializer.Deserialize(json, type, s_Options);
    }
}

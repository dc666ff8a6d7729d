// Stand-in for Unity.Serialization's JsonSerialization, not the real one: only the members this project calls.
using System.Text.Json;

namespace Unity.Serialization.Json
{
    /// <summary>Writes and reads a value's public fields and properties as JSON.</summary>
    public static class JsonSerialization
    {
        static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson<T>(T value) => JsonSerializer.Serialize(value, s_Options);

        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, s_Options);
    }
}

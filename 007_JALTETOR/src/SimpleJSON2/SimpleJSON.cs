using System.Text.Json.Nodes;

namespace SimpleJSON2
{
    /// <summary>
    /// Parses JSON text into the node tree that JSONDeserialiser reads.
    /// </summary>
    public static class SimpleJSON
    {
        public static JsonNode Parse(string json)
        {
            return JsonNode.Parse(json);
        }
    }
}

using Newtonsoft.Json.Linq;

namespace JALTETOR
{
    /// <summary>
    /// The conversion steps between saved JSON objects and the game's serialised types: the
    /// preferences are written and read by their [SerialisedProperty] members.
    /// </summary>
    public static class Serialisation
    {
        public static Preferences FromJson_Preferences(object json)
        {
            var node = SimpleJSON2.SimpleJSON.Parse(((JToken)json).ToString(Newtonsoft.Json.Formatting.None));
            return (Preferences)new SimpleJSON2.JSONDeserialiser().ReadValue(node, typeof(Preferences));
        }

        public static object ToJson_Preferences(Preferences preferences)
        {
            return JToken.Parse(new SimpleJSON2.JSONSerialiser().WriteValue(preferences).ToJsonString());
        }
    }
}

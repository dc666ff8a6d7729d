using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// Settings of the metagame (the map between levels).
    /// </summary>
    public class MetagameConfig : ScriptableObjectWithID
    {
        /// <summary>
        /// Name of the scene that holds the metagame map.
        /// </summary>
        public string MapScene;

        /// <summary> The presence shown to friends; UpdatePresence sets it to this map. </summary>
        public static string Presence { get; private set; }

        public void UpdatePresence() => Presence = MapScene;

        public void OnUnloaded()
        {
        }
    }
}

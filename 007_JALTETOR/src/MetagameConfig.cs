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

        /// <summary>
        /// The levels of the career, as its level select lists them.
        /// </summary>
        public LevelLiteConfig[] Levels;

        /// <summary> Shows the player's friends that they are on the county map. </summary>
        public void UpdatePresence() => GameApp.Instance?.SetRichPresence_InCountyMap();

        public void OnUnloaded()
        {
        }
    }
}

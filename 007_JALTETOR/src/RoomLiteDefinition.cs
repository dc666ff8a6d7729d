using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// Lightweight room reference that holds the room's name; it is linked to the full definition
    /// by ID.
    /// </summary>
    public class RoomLiteDefinition : ScriptableObjectWithID, ILiteDefinition
    {
        public int DefinitionID { get; set; }

        /// <summary>
        /// Name of the room as the metagame records it in its available rooms.
        /// </summary>
        public string LevelName;

        public LocalisedString LocalisedName;

        public string DisplayName => LocalisedName?.ToString();
    }
}

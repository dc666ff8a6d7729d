using System;
using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Starting a haunting in a room, and its saved form.
    /// </summary>
    public partial class HauntedRoom
    {
        public HauntedRoom(RoomInstance room, HauntedRoomDefinition definition)
        {
            Room = room;
            Definition = definition;
            _charactersEffected = new HashSet<CharacterInstance>();
        }

        /// <summary>
        /// Starts the haunting from level zero with a new instance of each of the definition's effects.
        /// </summary>
        public void StartHaunting()
        {
            Level = 0f;
            var effects = Definition.Effects ?? Array.Empty<HauntedEffect>();
            _effects = new HauntedEffect.Instance[effects.Length];
            for (var i = 0; i < effects.Length; ++i)
                _effects[i] = effects[i].Create(Room);
        }

        /// <summary>
        /// The haunting's saved form: its room, definition, level and effects.
        /// </summary>
        public HauntedRoomSaveData Save()
        {
            var saveData = new HauntedRoomSaveData
            {
                RoomID = Room != null ? Room.ID : -1,
                DefinitionID = Definition != null ? Definition.ID : -1,
                Level = Level,
            };
            Save(ref saveData);
            return saveData;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace JALTETOR
{
    /// <summary>
    /// Starting a haunting in a room, and its saved form.
    /// </summary>
    public partial class HauntedRoom
    {
        public int roomID => Room != null ? Room.ID : -1;

        /// <summary>
        /// How fast, per second, the haunting changes the mood (happiness) of a character in the room:
        /// the sum of the definition's happiness rates.
        /// </summary>
        public float BonusHaunting
        {
            get
            {
                float rate = 0f;
                if (Definition != null && Definition.CharacterAttributes != null)
                {
                    foreach (HauntedRoomDefinition.EffectedAttribute attribute in Definition.CharacterAttributes)
                    {
                        if (attribute != null && attribute.Attribute == EAttribute.Happiness)
                            rate += attribute.Rate;
                    }
                }
                return rate;
            }
        }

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
        /// The haunting's saved form: its room, definition, level, affected characters and effects.
        /// </summary>
        public HauntedRoomSaveData Save()
        {
            var saveData = new HauntedRoomSaveData
            {
                RoomID = Room != null ? Room.ID : -1,
                DefinitionID = Definition != null ? Definition.ID : -1,
                Level = Level,
                CharactersEffected = _charactersEffected.Select(character => character.ID).ToArray(),
            };
            Save(ref saveData);
            return saveData;
        }
    }
}

/*
 * Saved attribute block for one character. It holds eleven named attribute values from Energy to
 * Sober, each a CharacterAttributeValueSaveData, plus two float multipliers. It also holds a flat
 * set of lowercase energy, health and stamina fields with their max, regen and activation values,
 * and an array of status-effect records.
 */
namespace JALTETOR
{
	public struct CharacterAttributesSaveData
	{
            /// <summary>
            /// Each of these eleven entries is a struct, so copying this struct copies all of them,
            /// and changing an attribute on a copy leaves the original as it was.
            /// </summary>
            public CharacterAttributeValueSaveData Energy;
            public CharacterAttributeValueSaveData Happiness;
            public CharacterAttributeValueSaveData Hygiene;
            public CharacterAttributeValueSaveData Hunger;
            public CharacterAttributeValueSaveData Thirst;
            public CharacterAttributeValueSaveData Toilet;
            public CharacterAttributeValueSaveData Litter;
            public CharacterAttributeValueSaveData Social;
            public CharacterAttributeValueSaveData Fun;
            public CharacterAttributeValueSaveData Health;
            public CharacterAttributeValueSaveData Sober;
            public float                           EnergyMultiplier;
            public float                           FunModifierMultiplier;
            /// <summary>
            /// The fields the save data formatter reads and writes.
            /// </summary>
            public int                             energy;
            /// <summary>
            /// Current and max values are separate ints, so nothing here keeps energy at or below
            /// maxEnergy; the same holds for health and stamina.
            /// </summary>
            public int                             maxEnergy;
            public float                           energyRegen;
            public float                           energyActivation;
            /// <summary>
            /// This is a separate field from the Health entry above, and nothing here keeps the two
            /// in step.
            /// </summary>
            public int                             health;
            public int                             maxHealth;
            public float                           healthRegen;
            public int                             stamina;
            public int                             maxStamina;
            public float                           staminaRegen;
            public float                           staminaActivation;
            /// <summary>
            /// An array of structs that is null in a default instance; each element carries its own
            /// name and time remaining.
            /// </summary>
            public CharacterAttributeStatusEffectSaveData[] statusEffects;
	}
}

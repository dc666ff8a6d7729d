/*
 * An asset that ties status-effect definitions to character attribute values. It holds value
 * ranges for each attribute, low and high health thresholds with a low-health effect list, and a
 * thermal comfort threshold with too-hot and too-cold effect lists. It also holds periodic
 * chance-based effects for each attribute and a list of fresh-air effects.
 */
using System;

namespace JALTETOR
{
    using BELLENO.Core.Serialisation;
    using UnityEngine;

    public class CharacterAttributeStatusEffectsDefinition : ScriptableObjectWithID
    {
        public AttributeEffects[] Attributes;

        /// <summary>
        /// There are two health thresholds, but only low health has its own effect list here.
        /// </summary>
        public float                       LowHealthThreshold;
        public float                       HighHealthThreshold;
        public CharacterStatusEffectBaseDefinition[] LowHealthStatusEffects;

        public float                       ThermalComfortThreshold;
        public CharacterStatusEffectBaseDefinition[] TooHotStatusEffects;
        public CharacterStatusEffectBaseDefinition[] TooColdStatusEffects;

        public PeriodicalAttributeEffect[] PeriodicalAttributes;
        public CharacterStatusEffectBaseDefinition[] FreshAirStatusEffects;

        /// <summary>
        /// Groups the value bands for one attribute, where each band can link to a different status
        /// effect.
        /// </summary>
        [Serializable]
        public class AttributeEffects
        {
            public EAttribute           Attribute;
            public StatusEffectRange[]  StatusEffect;
        }

        /// <summary>
        /// One band of an attribute's value: Min and Max bound the band, and StatusEffect is the
        /// single definition tied to it.
        /// </summary>
        [Serializable]
        public class StatusEffectRange
        {
            public float Min, Max;
            public CharacterStatusEffectBaseDefinition StatusEffect;
        }

        /// <summary>
        /// Like StatusEffectRange, but it names its attribute, adds a float Chance and allows
        /// several effects for each band.
        /// </summary>
        [Serializable]
        public class PeriodicalAttributeEffect
        {
            public EAttribute Attribute;
            public float      Min, Max;
            public float      Chance;
            public CharacterStatusEffectBaseDefinition[] StatusEffects;
        }
    }
}

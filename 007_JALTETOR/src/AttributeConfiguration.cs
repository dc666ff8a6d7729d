/*
 * Holds character attributes on a 0 to 100 scale. AttributeDefinition is the configured form, with
 * a random starting range and a change rate. AttributeValue is the runtime form, which gives 0 to
 * 1 views of the value and round-trips through CharacterAttributeValueSaveData.
 */
using System;
using Unity.Properties;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    [Serializable]
    public struct AttributeDefinition
    {
        public bool Disabled;
        public float MinInitialValue;
        public float MaxInitialValue;
        public float ChangeOverTime;
        /// <summary>
        /// Each read draws a new value in [Min, Max], so two reads can differ.
        /// </summary>
        public float InitialValue => UnityEngine.Random.Range(MinInitialValue, MaxInitialValue);
    }

    public struct AttributeValue
    {
        public bool Disabled;
        public float ChangeOverTime;

        [CreateProperty]
        public float Value { get; private set; }
        /// <summary>
        /// Divides by 100, so 75 becomes 0.75; values outside 0 to 100 give results outside 0 to 1.
        /// </summary>
        public float NeedsValue => Value / 100f;
        public NormalisedValue Normalise => new NormalisedValue(NeedsValue);

        public readonly struct NormalisedValue
        {
            public readonly float Value;
            public NormalisedValue(float value) { Value = value; }
            /// <summary>
            /// Caps the scaled value, so a Value of 120 gives 1.2 and then 1.
            /// </summary>
            public float Clamp01 => UnityEngine.Mathf.Clamp01(Value);
        }

        [CreateProperty]
        public float LastValue { get; set; }
        public float NeedsLastValue => LastValue / 100f;
        public float DisplayValue => Value;

        public override string ToString()
        {
            return $"{Value}";
        }

        public AttributeValue(float value, float changeOverTime) : this()
        {
            Value = value;
            ChangeOverTime = changeOverTime;
        }

        /// <summary>
        /// A value with no change over time, as components are first filled in.
        /// </summary>
        public static implicit operator AttributeValue(float value) => new AttributeValue(value, 0f);

        /// <summary>
        /// The value lowered by the amount, unclamped, its other fields kept.
        /// </summary>
        public static AttributeValue operator -(AttributeValue attribute, float amount)
        {
            attribute.Value -= amount;
            return attribute;
        }

        /// <summary>
        /// Reads InitialValue once, which fixes the random draw for this instance; Disabled keeps
        /// its default of false.
        /// </summary>
        public AttributeValue(AttributeDefinition definition) : this()
        {
            ChangeOverTime = definition.ChangeOverTime;
            Value = definition.InitialValue;
        }

        /// <summary>
        /// Restores all four saved fields, including LastValue, which no constructor sets.
        /// </summary>
        public void RestoreFromSave(in CharacterAttributeValueSaveData saveData)
        {
            Disabled = saveData.Disabled;
            ChangeOverTime = saveData.ChangeOverTime;
            Value = saveData.Value;
            LastValue = saveData.LastValue;
        }

        public CharacterAttributeValueSaveData Save()
        {
            CharacterAttributeValueSaveData saveData = new()
            {
                Disabled = Disabled,
                ChangeOverTime = ChangeOverTime,
                Value = Value,
                LastValue = LastValue,
            };

            return saveData;
        }

        /// <summary>
        /// Unlike operator -, this clamps the result to 0 to 100: 98 plus 5 gives 100, and 3 minus
        /// 5 gives 0.
        /// </summary>
        public void Modify(float amount)
        {
            Value = Math.Clamp(Value + amount, 0, 100);
        }
    }
}

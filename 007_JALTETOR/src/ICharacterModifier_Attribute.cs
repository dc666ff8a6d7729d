using System.Runtime.InteropServices;
using BELLENO.Core.Entities;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// An ECS component contract for a timed modifier acting on one character attribute.
    /// </summary>
    public interface ICharacterModifier_Attribute : IComponentData
    {
        float Amount { get; set; }

        float EndTime { get; set; }

        /// <summary>
        /// Returns a reference into the passed attributes, so writes through it change that struct
        /// in place.
        /// </summary>
        ref AttributeValue GetValue(ref ECCharacterAttributes attributes);

        /// <summary>
        /// Takes the attributes read-only by reference, which avoids copying the struct per call.
        /// </summary>
        float GetMultiplier(in ECCharacterAttributes attributes);

        /// <summary>
        /// Adds the modifier's amount to the attribute it acts on.
        /// </summary>
        void Apply(ref ECCharacterAttributes attributes) => GetValue(ref attributes).Modify(Amount);
    }
}

using System;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// A modifier of one character attribute, kept on the entity as the component T.
    /// </summary>
    [Serializable]
    public abstract class CharacterModifier_Attribute<T> : CharacterModifier where T : struct, IComponentData
    {
        public abstract EAttribute Type { get; }
    }
}

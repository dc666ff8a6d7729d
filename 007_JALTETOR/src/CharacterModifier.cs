using System;
using Unity.Entities;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// Something that changes a character while it is applied: Apply and Remove act on the
    /// character, ApplyConstant runs each update on its entity.
    /// </summary>
    [Serializable]
    public abstract class CharacterModifier
    {
        public virtual bool GetHUDDisplay(ref string name, ref AssetReferenceAtlasedSprite icon)
        {
            return false;
        }

        public virtual void Apply(CharacterInstance character)
        {
        }

        public virtual void Remove(CharacterInstance character)
        {
        }

        public virtual void ApplyConstant(Entity entity, float deltaTime, EntityCommandBuffer? commandBuffer, Entity interactor)
        {
        }
    }
}

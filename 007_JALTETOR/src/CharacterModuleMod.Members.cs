using System.Collections.Generic;

namespace JALTETOR
{
    public partial class CharacterModuleMod
    {
        /// <summary> The character the mod applies to; a mod also applies by archetype or by trait. </summary>
        public CharacterDefinition Actor;

        public List<StaffTrait> StaffTraits;

        /// <summary> The renderer the mod's part is drawn with. </summary>
        public UnityEngine.SkinnedMeshRenderer SkinnedMeshRenderer;

        /// <summary> What the mod does to the character, in order. </summary>
        public List<EffectBase> Effects = new List<EffectBase>();

        public abstract class EffectBase
        {
        }

        /// <summary> Changes how the character looks: the visual override it grants. </summary>
        public class EffectAlteration : EffectBase
        {
            public AssetReferenceVisualOverride GrantedVisualOverride;
        }
    }
}

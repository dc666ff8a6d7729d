/*
 * Named material override for a character module, created through Unity's Create menu: a material
 * mode, a material reference and index, and eye, skin and nude-skin material references, all
 * Addressables references that have to be loaded before use.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    [CreateAssetMenu(fileName = "CharacterModuleMaterialOverride", menuName = "BELLENO/Config/JALTETOR/ModuleMaterialOverrides/Material", order = 1)]
    public class CharacterModuleMaterialOverride : ScriptableObjectWithID
    {
        public string Name;
        public CharacterModule.MaterialMode MaterialMode;
        public AssetReferenceT<Material> MaterialReference;

        public AssetReferenceT<Material> EyesMaterialOverride;
        public int MaterialIndex;
        public AssetReferenceT<Material> SkinMaterialOverride;
        public AssetReferenceT<Material> SkinNudeMaterialOverride;
    }
}

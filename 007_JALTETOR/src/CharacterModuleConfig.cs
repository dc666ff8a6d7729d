using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Rendering.MegaMaterials;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Assertions;
using UnityEngine.ResourceManagement.ResourceProviders;

namespace JALTETOR
{
    public class CharacterModuleConfig : ScriptableObjectWithID
    {
        public IReadOnlyList<AssetReferenceT<Material>> SkinToneMaterialList => _skinToneMaterialList;

        public IReadOnlyList<AssetReferenceT<Material>> SkinNudeToneMaterialList => _skinNudeToneMaterialList;

        public IReadOnlyList<AssetReferenceT<Material>> EyeColorMaterialList => _eyeColorMaterialList;

        public HairMaterialConfig HairMaterialConfig => _hairMaterialConfig;

        /// <summary>
        /// This is populated at runtime from the list of <see cref="AssetReferenceMaterial"/>'s.
        /// This data represents the generated MegaMaterials for the CompileTimeAssetReferencesMmConfig
        /// during runtime for character modules.
        /// </summary>
        public MegaMaterialLookup CharactersMegaMaterialLookup;

        /// <summary>
        /// The skin colors that can be applied.
        /// </summary>
        [SerializeField]
        List<AssetReferenceT<Material>> _skinToneMaterialList;

        /// <summary>
        /// The skin nude colors that can be applied.
        /// </summary>
        [SerializeField]
        List<AssetReferenceT<Material>> _skinNudeToneMaterialList;

        /// <summary>
        /// The eye colors that can be applied.
        /// </summary>
        [SerializeField]
        List<AssetReferenceT<Material>> _eyeColorMaterialList;

        /// <summary>
        /// This represents the configuration for being able to create all the hair colors.
        /// </summary>
        [SerializeField]
        HairMaterialConfig _hairMaterialConfig;

        [SerializeField]
        List<float> _eyeColorProbabilityMassFunctionFlattenedList;

        [SerializeField]
        List<float> _hairColorProbabilityMassFunctionFlattenedList;

        float[][] _eyeColorProbabilityMassFunctionArray;
        float[][] _hairColorProbabilityMassFunctionArray;

        /// <summary>
        /// Returns a reference to a skin material defined in this config.
        /// </summary>
        /// <param name="skinTone">The skin tone to fetch</param>
        public AssetReferenceT<Material> GetSkinMaterial(CharacterAppearance.SkinTone skinTone) =>
            SkinToneMaterialList[(int)skinTone];

        /// <summary>
        /// Returns a reference to a 'nude' skin material defined in this config.
        /// Nude skin materials are used when exposing normally hidden body parts.
        /// </summary>
        /// <param name="skinTone">The skin tone to fetch</param>
        public AssetReferenceT<Material> GetSkinNudeMaterial(CharacterAppearance.SkinTone skinTone) =>
            SkinNudeToneMaterialList[(int)skinTone];

        /// <summary>
        /// Returns a reference to an eye material defined in this config.
        /// </summary>
        /// <param name="eyeColor">The eye color to fetch</param>
        public AssetReferenceT<Material> GetEyeMaterial(CharacterAppearance.EyeColor eyeColor) =>
            EyeColorMaterialList[(int)eyeColor];

        /// <summary>
        /// Returns a reference to a hair material generated from
        /// the provided hair color, reference hair, and seed.
        /// </summary>
        /// <param name="prefabAssetGUID">The GUID of the prefab the material will be applied to.</param>
        /// <param name="hairColor">The hair color to apply</param>
        /// <param name="seed">The seed to randomize</param>
        public AssetReferenceT<Material> GetHairMaterial(
            string prefabAssetGUID,
            CharacterAppearance.HairColor hairColor,
            int seed
        ) =>
            _hairMaterialConfig.GetHairMaterial(prefabAssetGUID, hairColor, seed);

        public void Initialise()
        {
            RebuildProbabilities();
        }

        /// <summary>
        /// The returned array is the stored row itself, so writing into it changes the config for
        /// every caller.
        /// </summary>
        public float[] GetHairColorProbabilityMassFunctionForSkinTone(CharacterAppearance.SkinTone skinTone)
        {
            return _hairColorProbabilityMassFunctionArray[(int)skinTone];
        }

        public float[] GetEyeColorProbabilityMassFunctionForSkinTone(CharacterAppearance.SkinTone skinTone)
        {
            return _eyeColorProbabilityMassFunctionArray[(int)skinTone];
        }

        void RebuildProbabilities()
        {
            // The flattened list is laid out row-major by skin tone. With 4 skin tones and 3 eye
            // colors it must hold 12 entries, and tone 2 with eye 1 reads index 2*3+1 = 7.
            Assert.AreEqual(
                _eyeColorProbabilityMassFunctionFlattenedList.Count,
                (int)CharacterAppearance.SkinTone.COUNT * (int)CharacterAppearance.EyeColor.COUNT
            );
            // The jagged arrays are rebuilt on every call. Initialise must run before either
            // GetXProbabilityMassFunctionForSkinTone call, or those calls will hit a null array.
            _eyeColorProbabilityMassFunctionArray =
                new float[(int)CharacterAppearance.SkinTone.COUNT][];
            for (int ind0 = 0; ind0 < (int)CharacterAppearance.SkinTone.COUNT; ind0++)
            {
                _eyeColorProbabilityMassFunctionArray[ind0] =
                    new float[(int)CharacterAppearance.EyeColor.COUNT];
                for (int ind1 = 0; ind1 < (int)CharacterAppearance.EyeColor.COUNT; ind1++)
                {
                    _eyeColorProbabilityMassFunctionArray[ind0][ind1] =
                        _eyeColorProbabilityMassFunctionFlattenedList[
                            ind0 * ((int)CharacterAppearance.EyeColor.COUNT) + ind1
                        ];
                }
            }

            // This uses the same row-major layout as the eye table, sized SkinTone.COUNT by
            // HairColor.COUNT.
            Assert.AreEqual(
                _hairColorProbabilityMassFunctionFlattenedList.Count,
                (int)CharacterAppearance.SkinTone.COUNT * (int)CharacterAppearance.HairColor.COUNT
            );
            _hairColorProbabilityMassFunctionArray =
                new float[(int)CharacterAppearance.SkinTone.COUNT][];
            for (int ind0 = 0; ind0 < (int)CharacterAppearance.SkinTone.COUNT; ind0++)
            {
                _hairColorProbabilityMassFunctionArray[ind0] =
                    new float[(int)CharacterAppearance.HairColor.COUNT];
                for (int ind1 = 0; ind1 < (int)CharacterAppearance.HairColor.COUNT; ind1++)
                {
                    _hairColorProbabilityMassFunctionArray[ind0][ind1] =
                        _hairColorProbabilityMassFunctionFlattenedList[
                            ind0 * ((int)CharacterAppearance.HairColor.COUNT) + ind1
                        ];
                }
            }
        }
    }
}

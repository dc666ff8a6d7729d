using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using I2.Loc;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Assertions;
using UnityEngine.ResourceManagement.ResourceProviders;
using BELLENO.Core;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;

// ReSharper disable once CheckNamespace
namespace JALTETOR
{
    public class CharacterModule : ScriptableObjectWithID, IValidateData
    {
        /// <summary>
        /// An item that holds paths to all the prefabs
        /// within the parts meshes (if enabled).
        /// </summary>
        [System.Serializable]
        public class Geometry : ISerializationCallbackReceiver
        {
            public string Name;

            public AssetReferenceT<GameObject> _Prefab;
            public PartCategory PartCategory;
            public MaterialMode MaterialMode;

            public List<MaterialOption> MaterialList;

            /// <summary>
            /// The index mapping of which bone indicies used by renderers match to those by the rig.
            /// </summary>
            public string[] Bones;

            /// <summary>
            /// The number of index entries within <see cref="MaterialList"/>. This is used when assigning
            /// legacy materials &amp; mapping them correctly.
            ///
            /// <para>
            /// Assigning <see cref="MegaMaterial" />'s can pull from the full array, as they've been collated
            /// together into one array.
            /// </para>
            /// </summary>
            public int SharedMaterialLength;

            public void OnBeforeSerialize()
            {
            }

            public void OnAfterDeserialize()
            {
            }
        }

        /// <summary>
        /// The values are bit flags, so a character can belong to several categories at once, for
        /// example Male | Student.
        /// </summary>
        [FlagsAttribute]
        public enum Category
        {
            Male = 1 << 0,
            Female = 1 << 1,
            Lecturer = 1 << 2,
            Janitor = 1 << 3,
            Assistant = 1 << 4,
            Student = 1 << 5
        }

        public enum MaterialMode
        {
            /// <summary>
            /// This does not alter the instance of the material.
            /// </summary>
            Standard = 0,

            /// <summary>
            /// Apply <see cref="CharacterAppearance.SkinTone"/>
            /// </summary>
            Skin = 1,

            /// <summary>
            /// Apply <see cref="CharacterAppearance.HairColor"/>
            /// </summary>
            Hair = 2,

            /// <summary>
            /// Apply <see cref="CharacterAppearance.EyeColor"/>
            /// </summary>
            Eyes = 3,

            /// <summary>
            /// Apply <see cref="CharacterAppearance.SkinTone"/>, using the 'Nude' variant.
            /// </summary>
            SkinNude = 4
        }

        /// <summary>
        /// The values are bit flags so that the exclusions passed to GetRandomCharacterParts can
        /// combine several parts.
        /// </summary>
        [FlagsAttribute]
        public enum PartCategory
        {
            None = 0,
            Head = 1 << 0,
            Body = 1 << 1,
            Hat = 1 << 2,
            Feet = 1 << 3,
            Hands = 1 << 4,
            Hair = 1 << 5,
            FaceAccessory = 1 << 6,
        }

        /// <summary> The variation of a part: Nothing is the empty part of its category. </summary>
        public enum PartVariation
        {
            Nothing,
        }

        /// <summary> The asset labels of the accessory parts loaded ahead of use. </summary>
        public const string GlassesLabel = "Glasses";
        public const string MasksLabel = "Masks";
        public const string HatsLabel = "Hats";
        public const string AccessoriesLabel = "Accessories";

        [System.Serializable]
        public class ChildModuleOption
        {
            public float Weight;

            public Category OptionalCategories;

            public CharacterModule CharacterModule;
        }

        [System.Serializable]
        public class ChildModuleSelection
        {
            public Category Categories;

            public List<ChildModuleOption> Options;
        }

        [System.Serializable]
        public class GeometryCollection
        {
            public float Weight;

            public int Tag;

            /// <summary>
            /// WARNING: This is expected to always be an ADDRESSABLE path to the prefab!
            /// </summary>
            public List<Geometry> GeometryList;
        }

        public struct AppearanceData
        {
            public Category Categories;
            public CharacterAppearance.SkinTone SkinTone;
            public CharacterAppearance.EyeColor EyeColor;
            public CharacterAppearance.HairColor HairColor;
            public int RandomSeed;
        }

        [System.Serializable]
        public class MaterialOption
        {
            public float Weight;

            public AssetReferenceT<Material> Material;
        }

        public class ModularPart
        {
            public GameObject Prefab;

            public AssetReferenceT<GameObject> _Prefab;
            public Material Material;
            public AssetReferenceT<Material> _Material;

            /// <summary>
            /// The index mapping of which bone indicies used by renderers match to those by the rig.
            /// </summary>
            public string[] Bones;

            /// <summary>
            /// Used for Editor debugging.
            /// </summary>
            public string Name;


            /// <summary>
            /// The number of index entries within <see cref="MaterialList"/>. This is used when assigning
            /// legacy materials &amp; mapping them correctly.
            ///
            /// <para>
            /// Assigning <see cref="MegaMaterial" />'s can pull from the full array, as they've been collated
            /// together into one array.
            /// </para>
            /// </summary>
            public int SharedMaterialLength;

            public CharacterModule.PartCategory Category;

            public CharacterModule.PartVariation PartVariation;
        }

        public string DescriptiveName;

        public bool UseTags;

        public int TagCount;

        public List<GeometryCollection> Meshes;

        public List<ChildModuleSelection> ChildModuleSelections;

        public List<ModularPart> GenerateCharacterParts(
            AppearanceData appearanceData,
            CharacterModuleConfig characterModuleConfig,
            [Optional] CharacterModuleMaterialOverride materialOverrideData)
        {
            var parts = new List<ModularPart>();

            GetRandomCharacterParts(
                appearanceData,
                ref parts,
                PartCategory.None,
                characterModuleConfig,
                materialOverrideData);

            return parts;
        }

        public void GetRandomCharacterParts(
            AppearanceData appearanceData,
            ref List<ModularPart> parts,
            PartCategory exclusions,
            CharacterModuleConfig characterModuleConfig,
            CharacterModuleMaterialOverride materialOverrideData)
        {
            parts.Clear();

            // The global Unity random state is saved here and restored at the end, so that seeding
            // for this character does not disturb other users of UnityEngine.Random.
            var randomState = UnityEngine.Random.state;
            // Seeding from RandomSeed makes the same AppearanceData always produce the same parts,
            // provided Meshes and ChildModuleSelections are unchanged.
            UnityEngine.Random.InitState(appearanceData.RandomSeed);

            //
            // Pick from each module list (Male/Female, Head, Body, Hats, Shoes)
            // based off the categories specified.
            //
            var filteredGeometryCollectionList = new List<GeometryCollection>(Meshes.Count);

            foreach (var mesh in Meshes)
            {
                // The Tag is read as Category flags, so a collection is kept when it shares at
                // least one flag with the requested categories. A Tag of 0 therefore never matches
                // and only appears through the fallback below.
                if ((((Category)mesh.Tag) & appearanceData.Categories) == default)
                    continue;

                filteredGeometryCollectionList.Add(mesh);
            }

            // In case nothing fits the criteria, allow for fallbacks.
            if (filteredGeometryCollectionList.Count == default)
                filteredGeometryCollectionList.AddRange(Meshes);

            // There could still be a situation where no index entries. Only do anything if
            // there are values to pick from.
            if (filteredGeometryCollectionList.Count > 0)
            {
                // One collection is chosen per module, weighted by Weight. Every geometry in it is
                // emitted unless its PartCategory overlaps the exclusions.
                var selectedGeometryCollection = filteredGeometryCollectionList.GetRandomIndexOnWeights(
                    selector: static geometry => geometry.Weight);

                foreach (var geometry in selectedGeometryCollection.GeometryList)
                {
                    // Exclusions are PartCategory flags, so any shared bit drops the geometry.
                    // PartCategory.None is never excluded.
                    if ((geometry.PartCategory & exclusions) > 0)
                        continue;

                    // Name takes this module's asset name, not geometry.Name.
                    var part = new ModularPart
                    {
                        _Prefab = geometry._Prefab,
                        Name = name,
                        Bones = geometry.Bones,
                        SharedMaterialLength = geometry.SharedMaterialLength,
                        _Material = GetMaterialOverride(geometry.MaterialMode, materialOverrideData) ??
                                    (materialOverrideData == null || materialOverrideData.MaterialIndex == -1
                                        ? geometry.MaterialList.GetRandomIndexOnWeights(selector: static material => material.Weight)
                                        : geometry.MaterialList[materialOverrideData.MaterialIndex]).Material,
                    };
                    
                    parts.Add(part);
                }
            }

            // Every child selection is visited once, in list order. Each chosen child module
            // appends to the same parts list using the same seed stream, so changing the list
            // order changes the results.
            var choicesToMake = ChildModuleSelections.Count;
            var childIndex = 0;

            // Pick at random from the Head choices
            while (choicesToMake > 0)
            {
                var selection = ChildModuleSelections[childIndex];
                var filteredChildChoices = new List<ChildModuleOption>(selection.Options.Count);

                foreach (var option in selection.Options)
                {
                    // The filter here uses OptionalCategories on the option. It works the same way
                    // as the Tag filter above.
                    if ((option.OptionalCategories & appearanceData.Categories) == default)
                        continue;

                    filteredChildChoices.Add(option);
                }

                // In case nothing fits the criteria, allow for fallbacks.
                if (filteredChildChoices.Count == default)
                    filteredChildChoices.AddRange(selection.Options);

                // There could still be a situation where no index entries. Only do anything if
                // there are values to pick from.
                if (filteredChildChoices.Count > 0)
                {
                    var selectedChoice = filteredChildChoices.GetRandomIndexOnWeights(
                        selector: static option => option.Weight);

                    var module = selectedChoice.CharacterModule;
                    // The recursive call fills its own list and restores the random state on
                    // return. Its parts are then appended to this module's list.
                    var childParts = new List<ModularPart>();
                    module.GetRandomCharacterParts(
                        appearanceData,
                        ref childParts,
                        exclusions: exclusions,
                        characterModuleConfig,
                        materialOverrideData);
                    parts.AddRange(childParts);
                }

                ++childIndex;
                --choicesToMake;
            }

            UnityEngine.Random.state = randomState;
        }

        /// <summary>
        /// This returns the overriding material for the target <see cref="MaterialMode"/> if it was found.
        ///
        /// If not, this will return null.
        /// </summary>
        /// <param name="mode">The operation being performed.</param>
        /// <param name="overrideData">The external data to use for overriding.</param>
        /// <returns>
        /// An asset reference with the no-instance override or, null.
        /// </returns>
        private static AssetReferenceT<Material> GetMaterialOverride(
            MaterialMode mode,
            CharacterModuleMaterialOverride overrideData)
        {
            // Hair mode and Standard mode never take an override here. Hair is handled elsewhere
            // from CharacterAppearance.HairColor.
            if (overrideData == null)
                return null;

            if (mode == MaterialMode.Skin)
                return overrideData.SkinMaterialOverride;

            if (mode == MaterialMode.Eyes)
                return overrideData.EyesMaterialOverride;

            if (mode == MaterialMode.SkinNude)
                return overrideData.SkinNudeMaterialOverride;

            return null;
        }

        private GeometryCollection GetGeometryCollectionFromSeedUsingTag(int seed)
        {
           
            // This reseeds the global random state and does not restore it.
            UnityEngine.Random.InitState(seed);
            var geometryCollection = Meshes.GetRandomIndexOnWeights(selector: static geometry => geometry.Weight);

            return geometryCollection;
        }

        public string ValidationText
        {
            get; set;
        }

        public LogLevel ValidationLevel
        {
            get; set;
        }

        public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
        {
            // This placeholder text stays in the message when the asset is not an ObjectWithID.
            var instanceId = "Technically this will never be absent under this scenario.";
            var objectWithID = asset as ScriptableObjectWithID;
            if (objectWithID)
                instanceId = objectWithID.GUID;

            // Each failed check overwrites ValidationText, so only the last error found stays
            // readable. Every error is still logged.
            for (var index = 0; index < Meshes.Count; ++index)
            {
                var geometryCollection = Meshes[index];
                foreach (var geometry in geometryCollection.GeometryList)
                {
                    if (geometry._Prefab == null)
                    {
                        ValidationText = $"CharacterModule '{name} ({instanceId})' has a Geometry field ['{geometry.Name}'] with no prefab path.";
                        Debug.LogError(ValidationText, asset);
                        ValidationLevel = LogLevel.Error;
                    }

                    if (geometry.MaterialList.Count == default)
                    {
                        ValidationText = $"CharacterModule '{name} ({instanceId})' has a Geometry field ['{geometry.Name}'] that has no materials specified.";
                        Debug.LogError(ValidationText, asset);
                        ValidationLevel = LogLevel.Error;
                    }
                    
                }
            }

            foreach (var childModule in ChildModuleSelections)
            {
                if (childModule.Options.Count == default)
                {
                    ValidationText = $"CharacterModule '{name} ({instanceId})' has a ChildModule option specified with no sub options.";
                    Debug.LogError(ValidationText, asset);
                    ValidationLevel = LogLevel.Error;
                }
            }
        }

        public static UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<IList<object>> LoadSpecificChildParts(object arg0, HashSet<string> arg1, CharacterModule.PartCategory arg2, Action<UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<IList<object>>> arg3) => default;
    }
}

/*
 * Describes what one seasonal content pack changes: which menu prefab to use, which scenes to load
 * additively, lighting overrides, and replacements for music, sound events, character modules and
 * project prefabs. Each Get…Override method scans its list from the start and returns the
 * replacement from the first entry whose source matches, or the input itself when none does, so
 * callers can route every asset through it without checking first. The per-level lookups instead
 * return a default struct's field, which is null when the level is not listed.
 * SeasonalContentConfig maps each content pack value to its definition and returns null for an
 * unlisted pack.
 */
using System.Collections.Generic;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Serialization;

namespace JALTETOR
{
    public class SeasonalContentDefinition : ScriptableObjectWithID
    {
        public string SeasonalTextIdentifier;
        
        public AssetReferenceT<GameObject> FrontendMenuPrefab;

        /// <summary>
        /// Kept private so it is always read through GetMetagameAdditiveSceneName and its fallback.
        /// </summary>
        [SerializeField]
        private string MetagameAdditiveSceneName;
        public LightingEnvironmentConfig MetagameMapLightingOverride;
        public List<string> MetagameGameObjectsToDeactivate;
        
        public List<LevelSceneData> LevelData;
        
        public List<CharacterModuleOverrideData> CharacterModuleOverride;

        public List<StudentSimpleProjectOverrideData> StudentSimpleProjectOverride;

        public List<MusicOverrideData> MusicOverrides;

        public List<SFXOverrideData> SFXOverrides;

        /// <summary>
        /// Linear search, first match wins: if two entries share the same Source, only the earlier
        /// one's Override is ever returned.
        /// </summary>
        public MusicDefinition GetMusicOverride(MusicDefinition original)
        {
            foreach (var musicOverrideData in MusicOverrides)
            {
                if(musicOverrideData.Source == original)
                    return musicOverrideData.Override;
            }
            return original;
        }

        public string GetSFXOverride(string original)
        {
            foreach (var sfxOverrideData in SFXOverrides)
            {
                // String equality here is ordinal and case-sensitive, so an event name differing
                // only in letter case does not match and comes back unchanged.
                if(sfxOverrideData.SourceEventName == original)
                    return sfxOverrideData.OverrideEventName;
            }
            return original;
        }
        
        public CharacterModule GetCharacterModuleOverride(CharacterModule module)
        {
            foreach (var moduleOverrideData in CharacterModuleOverride)
            {
                // Unity's equality operator is used for this comparison, so an entry whose
                // SourceModule is unset matches a null argument and returns that entry's
                // OverrideModule.
                if(moduleOverrideData.SourceModule == module)
                    return moduleOverrideData.OverrideModule;
            }
            return module;
        }

        public GameObject GetStudentSimpleProjectOverride(GameObject prefab)
        {
            foreach (var studentSimpleProjectOverrideData in StudentSimpleProjectOverride)
            {
                // Same first-match rule as the other overrides; a null prefab argument matches an
                // entry with an unset SourcePrefab.
                if (studentSimpleProjectOverrideData.SourcePrefab == prefab)
                    return studentSimpleProjectOverrideData.OverridePrefab;
            }
            return prefab;
        }

        public string GetLevelAdditiveSceneName(LevelConfig levelConfig)
        {
            // Starting from default means an unlisted level leaves every field null, so a level
            // that is not in LevelData yields a null scene name.
            LevelSceneData result = default;
            foreach (var levelSceneData in LevelData)
            {
                if (levelSceneData.LevelConfig == levelConfig)
                {
                    result = levelSceneData;
                    // Stopping at the first match makes the earliest entry for a LevelConfig win
                    // if a level is listed twice.
                    break;
                }
            }

            return result.AdditiveSceneName;
        }
        
        public LightingEnvironmentConfig GetExteriorLightingOverride(LevelConfig levelConfig)
        {
            // The same scan as GetLevelAdditiveSceneName, so the two methods always agree on which
            // LevelData entry a level uses; returns null for an unlisted level.
            LevelSceneData result = default;
            foreach (var levelSceneData in LevelData)
            {
                if (levelSceneData.LevelConfig == levelConfig)
                {
                    result = levelSceneData;
                    break;
                }
            }

            return result.ExteriorLightingOverride;
        }

        public string GetMetagameAdditiveSceneName()
        {
            // An unset or empty name falls back to a fixed scene, so this method never returns
            // null or an empty string, unlike the per-level scene lookup.
            if (string.IsNullOrEmpty(MetagameAdditiveSceneName))
            {
                return "Bootstrap_managers";
            }

            return MetagameAdditiveSceneName;
        }

        /// <summary>
        /// One entry per level: the scene to add for that level and an optional exterior lighting
        /// override.
        /// </summary>
        [System.Serializable]
        public struct LevelSceneData
        {
            public LevelConfig LevelConfig;
            public string AdditiveSceneName;
            public LightingEnvironmentConfig ExteriorLightingOverride;
        }
        
        [System.Serializable]
        public struct CharacterModuleOverrideData
        {
            public CharacterModule SourceModule;
            public CharacterModule OverrideModule;
        }

        [System.Serializable]
        public struct MusicOverrideData
        {
            public MusicDefinition Source;
            public MusicDefinition Override;
        }

        [System.Serializable]
        public struct SFXOverrideData
        {
            public string SourceEventName;
            public string OverrideEventName;
        }

        [System.Serializable]
        public struct StudentSimpleProjectOverrideData
        {
            public GameObject SourcePrefab;
            public GameObject OverridePrefab;
        }
    }

    /// <summary>
    /// Top-level table that selects a SeasonalContentDefinition from a ContentPack value.
    /// </summary>
    public class SeasonalContentConfig : ScriptableObjectWithID
    {
        public List<Content> SeasonalContentDefinitions;
        
        [System.Serializable]
        public class Content
        {
            public SeasonalContentManager.ContentPack Pack;
            public SeasonalContentDefinition ContentDefinition;
        }

        /// <summary>
        /// Returns the first definition listed for the pack, or null when the pack has no entry, so
        /// callers must handle a missing definition.
        /// </summary>
        public SeasonalContentDefinition GetDefinition(SeasonalContentManager.ContentPack pack)
        {
            foreach (var seasonalContentDefinition in SeasonalContentDefinitions)
            {
                if(seasonalContentDefinition.Pack == pack)
                    return seasonalContentDefinition.ContentDefinition;
            }

            return null;
        }
    }
}

/*
 * Stores the hair materials available for each hair geometry prefab and picks one per hair colour
 * by seeded weighted random choice. The serialized geometry list is the source of truth. After
 * each deserialization it is copied into a lookup keyed by the geometry's runtime key string and
 * then by hair colour, and GetHairMaterial reads only that lookup. The editing methods change the
 * list alone, so picks reflect list edits only after the next deserialization rebuilds the lookup.
 */
using System.Collections.Generic;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public class HairMaterialConfig : ScriptableObjectWithID, ISerializationCallbackReceiver
    {
        /// <summary>
        /// One colour's material options: Weights[i] is the relative chance of Materials[i], so the
        /// two lists are kept the same length by the add and remove methods.
        /// </summary>
        [System.Serializable]
        public class HairMaterialInfo
        {
            public CharacterAppearance.HairColor HairColor;
            public List<float> Weights = new();
            public List<AssetReferenceT<Material>> Materials = new();
        }

        /// <summary>
        /// One hair mesh together with its fallback material and its per-colour option lists.
        /// </summary>
        [System.Serializable]
        public class HairGeometryInfo
        {
            public AssetReferenceGameObject GeometryReference = new(string.Empty);
            public AssetReferenceT<Material> DefaultMaterial = new(string.Empty);
            public List<HairMaterialInfo> MaterialList = new();
        }

        [SerializeField] 
        private List<HairGeometryInfo> _hairGeometryInfoList = new();

        public List<HairGeometryInfo> HairGeometryInfoList => _hairGeometryInfoList;

        /// <summary>
        /// Runtime lookup built from the serialized list in RebuildDictionary; Unity does not
        /// serialize dictionaries, so it exists only after OnAfterDeserialize has run.
        /// </summary>
        private Dictionary<string, Dictionary<CharacterAppearance.HairColor, HairMaterialInfo>> _hairSelectionDictionary = new();

        /// <summary>
        /// Returns the DefaultMaterial of the first geometry entry when the mesh or colour is
        /// unknown, or when no weighted option is hit.
        /// </summary>
        public AssetReferenceT<Material> GetHairMaterial(string meshPrefabGUID, CharacterAppearance.HairColor hairColor, int seed)
        {
            if (!_hairSelectionDictionary.TryGetValue(meshPrefabGUID, out var selectedDict))
            {
                Debug.Log($"[HairMaterialConfig][Error] No such hair mesh {meshPrefabGUID}");
                return _hairGeometryInfoList[0].DefaultMaterial;
            }
            if (!selectedDict.TryGetValue(hairColor, out HairMaterialInfo selected))
            {
                Debug.Log($"[HairMaterialConfig][Error] Hair mesh {meshPrefabGUID} doesn't have color {hairColor}");
                return _hairGeometryInfoList[0].DefaultMaterial;
            }

            // Sum of all weights; for weights [1, 3] the total is 4.
            float totalWeight = 0f;
            foreach (var item in selected.Weights)
            {
                totalWeight += item;
            }

            // Reseeding Unity's global generator makes the same seed always yield the same pick,
            // and it also changes the global random state for later callers.
            UnityEngine.Random.InitState(seed);
            // Random.value can be exactly 1, giving rng equal to the total, which no slot
            // satisfies and so falls to the default material.
            float rng = UnityEngine.Random.value * totalWeight;
            float currentHealthIndex = 0;
            // Walks the running sum until it passes rng: with weights [1, 3] and value 0.5, rng is
            // 2; the sum 1 does not exceed it, the sum 4 does, so Materials[1] is chosen.
            for (int i = 0; i < selected.Weights.Count; i++)
            {
                currentHealthIndex += selected.Weights[i];
                if (rng < currentHealthIndex)
                {
                    return selected.Materials[i];
                }
            }

            // Reached when Weights is empty or all weights are zero, because rng is then 0 and 0 <
            // 0 is false.
            return _hairGeometryInfoList[0].DefaultMaterial;
        }

        /// <summary>
        /// Looks in the serialized list, not the lookup; on a miss the returned empty list is new
        /// and not stored, so adding to it changes nothing.
        /// </summary>
        public List<HairMaterialInfo> GetMaterialListForGeometry(AssetReferenceGameObject geometryPrefab)
        {
            var result = _hairGeometryInfoList.Find(info => info.GeometryReference == geometryPrefab);
            if (result != null)
            {
                return result.MaterialList;
            }
            Debug.Log($"[HairMaterialConfig][Error] Cannot find hair geometry {geometryPrefab}");
            return new();
        }

        public void AddHairGeometryItem()
        {
            // Both references are set to null rather than to the empty references the field
            // initializers create.
            HairGeometryInfo geometryInfo = new();
            geometryInfo.DefaultMaterial = null;
            geometryInfo.GeometryReference = null;
            // Create Grey by default
            var greyHairInfo = new HairMaterialInfo();
            greyHairInfo.HairColor = CharacterAppearance.HairColor.Grey;
            geometryInfo.MaterialList.Add(greyHairInfo);
            _hairGeometryInfoList.Add(geometryInfo);
        }

        public void RemoveHairGeometryItem(AssetReferenceGameObject geometryPrefab)
        {
            var result = _hairGeometryInfoList.Find(info => info.GeometryReference == geometryPrefab);
            if (result != null)
            {
                _hairGeometryInfoList.Remove(result);
            }
        }

        public void RemoveHairGeometryItem(int index)
        {
            // Throws ArgumentOutOfRangeException if the index is outside the list.
            _hairGeometryInfoList.RemoveAt(index);
        }

        public void AddColorToGeometry(AssetReferenceGameObject geometryPrefab)
        {
            HairGeometryInfo targetHairGeometryInfo = _hairGeometryInfoList.Find(info => info.GeometryReference == geometryPrefab);
            if (targetHairGeometryInfo == null)
            {
                return;
            }

            // Find color currently not in list and add
            var currentHairColorAvailable = targetHairGeometryInfo.MaterialList.ConvertAll<CharacterAppearance.HairColor>(info => info.HairColor);
            // Adds at most one colour per call: the first colour in HairColorArray not yet
            // present; if all are present nothing is added.
            foreach (var hairColor in CharacterAppearance.HairColorArray)
            {
                if (!currentHairColorAvailable.Contains(hairColor))
                {
                    HairMaterialInfo newHairMaterialInfo = new();
                    newHairMaterialInfo.HairColor = hairColor;
                    targetHairGeometryInfo.MaterialList.Add(newHairMaterialInfo);
                    return;
                }
            }
        }

        public void RemoveColorFromGeometry(AssetReferenceGameObject geometryPrefab, CharacterAppearance.HairColor hairColor)
        {
            HairGeometryInfo targetHairGeometryInfo = _hairGeometryInfoList.Find(info => info.GeometryReference == geometryPrefab);
            if (targetHairGeometryInfo == null)
            {
                return;
            }

            var targetHairMaterialInfo = targetHairGeometryInfo.MaterialList.Find(info => info.HairColor == hairColor);
            // Never remove grey
            if (targetHairMaterialInfo != null && hairColor != CharacterAppearance.HairColor.Grey)
            {
                targetHairGeometryInfo.MaterialList.Remove(targetHairMaterialInfo);
            }
        }

        public void AddMaterialOptionToHairGeometry(AssetReferenceGameObject geometryPrefab, CharacterAppearance.HairColor hairColor)
        {
            HairGeometryInfo targetHairGeometryInfo = _hairGeometryInfoList.Find(info => info.GeometryReference == geometryPrefab);
            if (targetHairGeometryInfo == null)
            {
                return;
            }

            var targetHairMaterialInfo = targetHairGeometryInfo.MaterialList.Find(info => info.HairColor == hairColor);
            if (targetHairMaterialInfo != null)
            {
                // A new option gets weight 0, so GetHairMaterial never picks it until a weight is
                // set; a 0 slot leaves the running sum unchanged.
                targetHairMaterialInfo.Weights.Add(0f);
                targetHairMaterialInfo.Materials.Add(null);
            }
        }

        public void RemoveMaterialOptionFromHairGeometry(AssetReferenceGameObject geometryPrefab, CharacterAppearance.HairColor hairColor, int index)
        {
            HairGeometryInfo targetHairGeometryInfo = _hairGeometryInfoList.Find(info => info.GeometryReference == geometryPrefab);
            if (targetHairGeometryInfo == null)
            {
                return;
            }

            // Always keep at least 1 material option
            // E.g generic hair with default grey material
            if (targetHairGeometryInfo.MaterialList.Count == 0)
            {
                return;
            }

            var targetHairMaterialInfo = targetHairGeometryInfo.MaterialList.Find(info => info.HairColor == hairColor);
            if (targetHairMaterialInfo != null)
            {
                // Removes the same index from both lists to keep them parallel; an index out of
                // range throws.
                targetHairMaterialInfo.Weights.RemoveAt(index);
                targetHairMaterialInfo.Materials.RemoveAt(index);
            }
        }

        public HairGeometryInfo GetGeometryInfo(string geometryPrefabGUID)
        {
            // Compares against the runtime key string, the same key RebuildDictionary uses for the
            // lookup.
            return _hairGeometryInfoList.Find(item => item.GeometryReference.RuntimeKey as string == geometryPrefabGUID);
        }

        public void OnBeforeSerialize()
        {
        }

        public void OnAfterDeserialize()
        {
            // Runs after Unity loads the list, so the lookup matches the loaded data.
            RebuildDictionary();
        }

        private void RebuildDictionary()
        {
            // Cleared first so entries removed from the list do not survive a rebuild.
            _hairSelectionDictionary.Clear();
            foreach (var hairGeometryInfoItem in _hairGeometryInfoList)
            {
                Dictionary<CharacterAppearance.HairColor, HairMaterialInfo> hairMaterialDict = new();
                // A duplicate geometry key, or a duplicate colour below, is skipped so the first
                // entry is kept.
                _hairSelectionDictionary.TryAdd(hairGeometryInfoItem.GeometryReference.RuntimeKey as string, hairMaterialDict);

                foreach (var geometryInfoItem in hairGeometryInfoItem.MaterialList)
                {
                    hairMaterialDict.TryAdd(geometryInfoItem.HairColor, geometryInfoItem);
                }
            }
        }
    }
}

/*
 * Asset holding character mesh combining limits and inputs: per-frame caps on mesh parts (default
 * 10) and vertices (default 65000), an unload interval defaulting to 20, an Addressables rig
 * reference and modules to prebuild.
 */
using System.Collections.Generic;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    [CreateAssetMenu(fileName = "CharacterMeshCombinerConfig", menuName = "BELLENO/Config/JALTETOR/CharacterMeshCombinerConfig", order = 1)]
    public class CharacterMeshCombinerConfig : ScriptableObjectWithID
    {
        public int MaxMeshPartsToProcessPerFrame = 10;
        public int MaxVertsToProcessPerFrame = 65000;
        public float UnloadAssetsInterval = 20f;

        public AssetReferenceT<GameObject> Rig;
        public List<CharacterModule> ModulesToPrebuild;
    }
}

using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary> The prefabs building walls are made from. </summary>
    public class ClientPrefabContainerBuilding
    {
        public static ClientPrefabContainerBuilding Singleton { get; set; } = new ClientPrefabContainerBuilding();

        public AssetReferenceT<GameObject> Wall_InternalPrefab;
        public AssetReferenceT<GameObject> Wall_ExternalPrefab;
    }
}

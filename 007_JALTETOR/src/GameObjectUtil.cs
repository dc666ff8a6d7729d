using System;
using UnityEngine;

namespace JALTETOR
{
    /// <summary> Making and destroying the game objects of characters' bodies. </summary>
    public static class GameObjectUtil
    {
        public static void DestroyGameObject(GameObject gameObject)
        {
            if (gameObject != null)
            {
                UnityEngine.Object.Destroy(gameObject);
            }
        }

        /// <summary>
        /// Makes a copy of the body asset's object under the parent, at the local position and
        /// rotation, on the layer (when valid), and hands it to onInstantiated.
        /// </summary>
        public static void BeginInstantiateBodyAssetWithMaterials(string name, CharacterRoot root, SkinnedMeshRenderer asset, Material[] materials, int polish, int layer, MaterialPropertyBlock propertyBlock, int worldState, Transform parent, Vector3 localPosition, Quaternion localRotation, float activationZ, bool active, Action<GameObject> onInstantiated)
        {
            GameObject instance = asset != null ? UnityEngine.Object.Instantiate(asset.gameObject, parent) : new GameObject();
            instance.name = name;
            if (asset == null && parent != null)
            {
                instance.transform.SetParent(parent);
            }
            instance.transform.localPosition = localPosition;
            instance.transform.localRotation = localRotation;
            if (layer >= 0)
            {
                instance.layer = layer;
            }
            onInstantiated?.Invoke(instance);
        }

        /// <summary> As above, placed under the character's root by the local-to-world matrix. </summary>
        public static void BeginInstantiateBodyAssetWithMaterials(string name, CharacterRoot root, SkinnedMeshRenderer asset, Material[] materials, int polish, int layer, MaterialPropertyBlock propertyBlock, int worldState, Matrix4x4 localToWorld, float activationZ, bool active, Action<GameObject> onInstantiated)
        {
            BeginInstantiateBodyAssetWithMaterials(name, root, asset, materials, polish, layer, propertyBlock, worldState, root != null ? root.transform : null, localToWorld.GetPosition(), localToWorld.rotation, activationZ, active, onInstantiated);
        }
    }
}

/*
 * Serializable style bundle for walls: a corner style and size, plus Addressables prefab
 * references for the straight wall, inner and outer corners, single and double doors, and normal
 * and large windows.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    [System.Serializable]
    public struct WallVisualData
    {
        public ECornerStyle CornerStyle;
        public float CornerSize;
        public AssetReferenceT<GameObject> Wall;
        public AssetReferenceT<GameObject> CornerInner;
        public AssetReferenceT<GameObject> CornerOuter;
        public AssetReferenceT<GameObject> Door;
        public AssetReferenceT<GameObject> DoubleDoor;
        public AssetReferenceT<GameObject> Window;
        public AssetReferenceT<GameObject> WindowLarge;

        public AssetReferenceT<GameObject> Get(WallPiece piece)
        {
            return null;
        }
    }
}

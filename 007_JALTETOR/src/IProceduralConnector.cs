/*
 * Declares a procedural connector that gives its visual prefab reference and Transform. It splits
 * at an IProceduralConnectionPoint, and CanSplitAtPoint is the matching check.
 */
namespace JALTETOR
{
    using UnityEngine;
    using UnityEngine.AddressableAssets;

    public interface IProceduralConnector
    {
        AssetReferenceT<GameObject> GetConnectionVisualPrefab();
        Transform GetTransform();

        void SplitAtConnectionPoint(IProceduralConnectionPoint splitPoint);
        bool CanSplitAtPoint(IProceduralConnectionPoint splitPoint);
    }
}

/*
 * Typed addressable reference to an InWorldHudElement that accepts only asset paths ending in
 * ".prefab".
 */
namespace JALTETOR
{

    [System.Serializable]
    public class AssetReferenceInWorldHudElement : UnityEngine.AddressableAssets.AssetReferenceT<InWorldHudElement>
    {
        public AssetReferenceInWorldHudElement(string guid) : base(guid)
        {
        }

        public override bool ValidateAsset(string path)
        {
            // A null path returns false instead of throwing; the suffix match is case-sensitive.
            return path != null && path.EndsWith(".prefab");
        }
    }
}

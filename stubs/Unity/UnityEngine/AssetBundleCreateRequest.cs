// Stand-in for UnityEngine.AssetBundleCreateRequest, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>The load of an asset bundle, finishing later.</summary>
    public class AssetBundleCreateRequest : AsyncOperation
    {
    }
}

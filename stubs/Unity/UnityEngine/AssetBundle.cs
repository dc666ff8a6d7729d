// Stand-in for UnityEngine.AssetBundle, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>A loaded bundle of assets.</summary>
    public class AssetBundle : Object
    {
    }
}

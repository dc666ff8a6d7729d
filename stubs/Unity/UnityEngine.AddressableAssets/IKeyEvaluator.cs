// Stand-in for UnityEngine.AddressableAssets.IKeyEvaluator, not the real one: only the members this project calls.
namespace UnityEngine.AddressableAssets
{
    /// <summary>An object that stands for a key (an AssetReference stands for its GUID).</summary>
    public interface IKeyEvaluator
    {
        object RuntimeKey { get; }

        bool RuntimeKeyIsValid();
    }
}

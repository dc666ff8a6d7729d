// Stand-in for UnityEngine.ResourceManagement.ResourceProviders.AssetBundleProvider, not the real one: only the members this project calls.
using System;

namespace UnityEngine.ResourceManagement.ResourceProviders
{
    /// <summary>Loads asset bundles; there are none in this stand-in, so every load fails.</summary>
    public class AssetBundleProvider : ResourceProviderBase
    {
        public override void Provide(ProvideHandle providerInterface) =>
            providerInterface.Complete<object>(null, false, new Exception($"Unable to load asset bundle from : {providerInterface.Location?.InternalId}"));
    }
}

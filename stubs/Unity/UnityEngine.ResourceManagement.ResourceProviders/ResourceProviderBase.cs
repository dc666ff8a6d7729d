// Stand-in for UnityEngine.ResourceManagement.ResourceProviders.ResourceProviderBase, not the real one: only the members this project calls.
using UnityEngine.ResourceManagement.ResourceLocations;

namespace UnityEngine.ResourceManagement.ResourceProviders
{
    public abstract class ResourceProviderBase
    {
        public virtual string ProviderId => GetType().FullName;

        public abstract void Provide(ProvideHandle provideHandle);

        public virtual void Release(IResourceLocation location, object asset) { }
    }
}

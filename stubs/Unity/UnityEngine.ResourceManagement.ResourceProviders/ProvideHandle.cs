// Stand-in for UnityEngine.ResourceManagement.ResourceProviders.ProvideHandle, not the real one: only the members this project calls.
using System;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.ResourceManagement.ResourceLocations;

namespace UnityEngine.ResourceManagement.ResourceProviders
{
    /// <summary>What a provider is given: the location to load and the operation to complete.</summary>
    public struct ProvideHandle
    {
        private readonly Action<object, bool, Exception> _complete;

        internal ProvideHandle(IResourceLocation location, Type type, Action<object, bool, Exception> complete)
        {
            Location = location;
            Type = type;
            _complete = complete;
        }

        public IResourceLocation Location { get; }

        public Type Type { get; }

        public void Complete<T>(T result, bool status, Exception exception) => _complete?.Invoke(result, status, exception);
    }
}

// Stand-in for UnityEngine.AddressableAssets.ResourceLocators.IResourceLocator, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using UnityEngine.ResourceManagement.ResourceLocations;

namespace UnityEngine.AddressableAssets.ResourceLocators
{
    /// <summary>Maps keys (addresses, GUIDs, labels) to the locations of assets: what a content catalog holds.</summary>
    public interface IResourceLocator
    {
        string LocatorId { get; }

        IEnumerable<object> Keys { get; }

        bool Locate(object key, Type type, out IList<IResourceLocation> locations);
    }
}

// Stand-in for UnityEngine.ResourceManagement.ResourceLocations.IResourceLocation, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.ResourceManagement.ResourceLocations
{
    /// <summary>Where an asset is and which provider loads it.</summary>
    public interface IResourceLocation
    {
        string InternalId { get; }

        string ProviderId { get; }

        string PrimaryKey { get; }

        Type ResourceType { get; }

        /// <summary>Data for the provider; this stand-in's in-memory locations hold the asset itself.</summary>
        object Data { get; }

        bool HasDependencies { get; }

        IList<IResourceLocation> Dependencies { get; }
    }
}

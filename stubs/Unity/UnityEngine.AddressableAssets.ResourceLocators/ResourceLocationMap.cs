// Stand-in for UnityEngine.AddressableAssets.ResourceLocators.ResourceLocationMap, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.ResourceManagement.ResourceLocations;

namespace UnityEngine.AddressableAssets.ResourceLocators
{
    /// <summary>A catalog held in memory: keys and the locations added for them.</summary>
    public class ResourceLocationMap : IResourceLocator
    {
        private readonly Dictionary<object, IList<IResourceLocation>> _locations = new Dictionary<object, IList<IResourceLocation>>();

        public ResourceLocationMap(string id, int capacity = 0) { LocatorId = id; }

        public string LocatorId { get; }

        public IEnumerable<object> Keys => _locations.Keys;

        public Dictionary<object, IList<IResourceLocation>> Locations => _locations;

        public void Add(object key, IResourceLocation location)
        {
            if (!_locations.TryGetValue(key, out IList<IResourceLocation> list))
                _locations.Add(key, list = new List<IResourceLocation>());
            list.Add(location);
        }

        public void Add(object key, IList<IResourceLocation> locations) => _locations.Add(key, locations);

        /// <summary>The key's locations whose type fits the requested one (all of them when type is null).</summary>
        public bool Locate(object key, Type type, out IList<IResourceLocation> locations)
        {
            locations = null;
            if (key == null || !_locations.TryGetValue(key, out IList<IResourceLocation> all))
                return false;
            locations = type == null || type == typeof(object) ? all : all.Where(l => type.IsAssignableFrom(l.ResourceType)).ToList();
            if (locations.Count > 0)
                return true;
            locations = null;
            return false;
        }
    }
}

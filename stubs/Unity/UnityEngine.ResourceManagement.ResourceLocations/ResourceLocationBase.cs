// Stand-in for UnityEngine.ResourceManagement.ResourceLocations.ResourceLocationBase, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.ResourceManagement.ResourceLocations
{
    public class ResourceLocationBase : IResourceLocation
    {
        private readonly List<IResourceLocation> _dependencies;

        public ResourceLocationBase(string name, string id, string providerId, Type t, params IResourceLocation[] dependencies)
        {
            if (string.IsNullOrEmpty(id))
                throw new ArgumentNullException(nameof(id));
            if (string.IsNullOrEmpty(providerId))
                throw new ArgumentNullException(nameof(providerId));
            PrimaryKey = name;
            InternalId = id;
            ProviderId = providerId;
            ResourceType = t ?? typeof(object);
            _dependencies = new List<IResourceLocation>(dependencies ?? Array.Empty<IResourceLocation>());
        }

        public string InternalId { get; }

        public string ProviderId { get; }

        public string PrimaryKey { get; set; }

        public Type ResourceType { get; }

        public object Data { get; set; }

        public bool HasDependencies => _dependencies.Count > 0;

        public IList<IResourceLocation> Dependencies => _dependencies;

        public override string ToString() => InternalId;
    }
}

using System;
using System.Collections.Generic;

namespace BELLENO.Core
{
    /// <summary>
    /// The networked objects a player knows, by GUID. A game played alone holds none.
    /// </summary>
    public class NetworkedObjects
    {
        private readonly Dictionary<Guid, NetworkedObject> _objects = new Dictionary<Guid, NetworkedObject>();

        /// <summary> The object known by the GUID, or null when none is. </summary>
        public NetworkedObject GetNetworkedObject(Guid guid)
        {
            return _objects.TryGetValue(guid, out var networkedObject) ? networkedObject : null;
        }
    }
}

using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The game's resources by group: every loaded resource of a type.
    /// </summary>
    public static class ResourceManager
    {
        public static IEnumerable<T> LoadAllGroupResourcesByResourceType<T>(string group, bool includeInactive) where T : Object
        {
            return Resources.FindObjectsOfTypeAll<T>();
        }
    }
}

using System.Collections.Generic;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// Access to the ECS worlds.
    /// </summary>
    public static class WorldUtility
    {
        /// <summary>
        /// Every ECS world made so far, created or not.
        /// </summary>
        public static IEnumerable<global::Unity.Entities.World> AllWorlds => global::Unity.Entities.World.All;
    }
}

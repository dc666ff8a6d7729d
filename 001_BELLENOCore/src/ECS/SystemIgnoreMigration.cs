using System.Collections.Generic;
using Unity.Entities;

namespace BELLENO.Core.ECS
{
    /// <summary>
    /// Keeps, per ECS world, the legacy game systems that the migration to ECS must leave alone.
    /// </summary>
    public class SystemIgnoreMigration : SystemBase
    {
        private readonly HashSet<IGameSystem> _legacySystems = new HashSet<IGameSystem>();

        public IReadOnlyCollection<IGameSystem> LegacySystems => _legacySystems;

        /// <summary>
        /// Adds the system to the ignored ones, or takes it out when it is there already.
        /// </summary>
        public void ToggleLegacySystem(IGameSystem system)
        {
            if (!_legacySystems.Remove(system))
                _legacySystems.Add(system);
        }

        protected override void OnUpdate()
        {
        }
    }
}

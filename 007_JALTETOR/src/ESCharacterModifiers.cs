/*
 * Unity Entities system for character modifiers that also implements ISystemPauseWithGame, holding
 * an entity query and a profiler marker.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR
{
    public class ESCharacterModifiers : global::Unity.Entities.SystemBase, global::BELLENO.Core.ISystemPauseWithGame
    {
        private global::Unity.Entities.EntityQuery _query;
        /// <summary>
        /// Unity's ProfilerMarker times named code regions.
        /// </summary>
        private global::Unity.Profiling.ProfilerMarker _profilerMarker;

        protected override void OnUpdate()
        {
        }
    }
}

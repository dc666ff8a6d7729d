/*
 * Runs the end pass for medical-consultation actions on the main thread. OnCreate builds a query
 * and a profiler marker. Each Update then visits every entity with ECAction and
 * ECActionMedicalConsultation that has no TagActionDestroyed.
 */
using UnityEngine;
using Unity.Entities;
using Unity.Collections;

namespace JALTETOR
{
    public class ESActionMedicalConsultationEnd : ESActionEndSystem, BELLENO.Core.ISystemDebugPauseWithGame
    {
        private EntityQuery _cfeQuery;
        private Unity.Profiling.ProfilerMarker _profilerUpdate;

        protected override void OnCreate()
        {
            base.OnCreate();

            //  Query for all ActionMedicalConsultation actions.
            _cfeQuery = GetEntityQuery(
                ComponentType.ReadWrite<ECAction>(),
                ComponentType.ReadOnly<ECActionMedicalConsultation>(),
                ComponentType.Exclude<TagActionDestroyed>());

            //  Grab a profiler marker for updates.
            _profilerUpdate = new Unity.Profiling.ProfilerMarker("JALTETOR.ESActionMedicalConsultationEnd");
        }

        protected override void Update(EntityCommandBuffer ecb)
        {
            // Auto closes the profiler sample when the block exits, including on an exception.
            using (_profilerUpdate.Auto())
            {
                // WithStructuralChanges needs WithoutBurst and Run on the main thread.
                Entities
                    .WithAll<ECAction, ECActionMedicalConsultation>()
                    .WithNone<TagActionDestroyed>()
                    .WithStructuralChanges()
                    .WithoutBurst()
                    .ForEach((
                        Entity actionEntity,
                        ref ECAction action) =>
                    {
                    }).Run();
            }
        }


    }
}

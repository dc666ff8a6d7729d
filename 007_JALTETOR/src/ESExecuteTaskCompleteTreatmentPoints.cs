/*
 * Clears a character's sanitation status once its treatment is finished. Each update the
 * treatment-point task buffer of every graph entity is traversed, and Start is called for a task
 * together with the graph. Start checks, in order, that the target character is active, carries
 * treatment-point data, is at full health and has a type mask with every bit set. Failing any
 * check marks the control unwritable and returns, and only when all of them pass is the status set
 * to NONE.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Entity = Unity.Entities.Entity;

namespace JALTETOR
{
    #region Tasks
    public partial class ESExecuteTaskCompleteTreatmentPoints : ESExecuteTask<EDBTaskCompleteTreatmentPoints>, ISystemPauseWithGame
    {
        Unity.Profiling.ProfilerMarker mTraverse = new Unity.Profiling.ProfilerMarker("SC_CompleteTreatmentPoints.OnUpdate");

        protected override void UpdateAll()
        {
            using var scope = mTraverse.Auto();

            Entities.
                ForEach((Entity graphEntity,
                    ref ECGraph graph,
                    ref DynamicBuffer<EDBControlTask> taskControls,
                    in DynamicBuffer<EDBTaskCompleteTreatmentPoints> tasks
                    ) =>
                    {
                        var graphCopy = graph; // lambdas cannot capture the ref parameter
                        // No transition is produced here; Start only acts on the target's
                        // components.
                        graph.TraverseControl(ref taskControls, tasks, DataTask, (index, control, state, task) => Start(graphEntity, graphCopy, task, ref control), () => graphCopy.Definition[graphEntity].Node?.DebugString);
                    })
                .WithoutBurst()
                .Run();
        }

        static void Start(Entity graphEntity, in ECGraph ecGraph, in EDBTaskCompleteTreatmentPoints task, ref EDBControlTask control)
        {
            var gooSys = GOOSEData.Instance.GooSys;

            if (gooSys.EntityManager.GetComponentData<ECTCharacterActive>(task.Target).Value == false)
            {
                control.Writable = false;
                return;
            }

            if (!gooSys.EntityManager.HasComponent<ECSanitationTreatmentPointsData>(task.Target))
            {
                control.Writable = false;
                return;
            }

            var healthData = gooSys.EntityManager.GetComponentData<ECHealthPointsData>(task.Target);

            // Example: Value 80 with ActualMax 100 stops here; the check passes only once Value
            // reaches or exceeds ActualMax.
            if (healthData.Value < healthData.ActualMax)
            {
                control.Writable = false;
                return;
            }

            EDBSanitationTreatmentPointsEmitter data = gooSys.EntityManager.GetComponentData<ECSanitationTreatmentPointsData>(task.Target).Value;

            // -1 has every bit set, so any mask with a cleared bit stops the task.
            if (data.TypeMask != -1)
            {
                control.Writable = false;
                return;
            }

            gooSys.EntityManager.SetComponentData(task.Target, new ECSTatusSanitationSet(){Value = SanitationEffectStatusData.NONE});
        }
    }
    #endregion
}

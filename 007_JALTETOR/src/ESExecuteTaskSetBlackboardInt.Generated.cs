/*
 * Runs the set-int tasks on graph entities that have TriggerTaskEvent, on the main thread. For
 * each task, the switch picks the entity whose variables are written: the graph entity itself for
 * Pinned, and the task's target node for Component and Hash. Start then marks the task's control
 * entry completed and copies the int source into the variable found by its hash.
 */
using Unity.Entities;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    public partial class ESExecuteTaskSetBlackboardInt : ESExecuteTask<EDBTaskSetBlackboardInt>, ISystemPauseWithGame
    {
        private BELLENOList<Node> _candidatesCache;

        protected override void UpdateAll()
        {
            // WithoutBurst and Run are needed because the lambda calls EntityManager and builds a
            // managed log string.
            Entities.WithAll<TriggerTaskEvent>()
                .WithoutBurst()
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskSetBlackboardInt> tasks) =>
                {
                    foreach (var task in tasks)
                    {
                        switch (task.Type)
                        {
                            case VarType.Pinned:
                            {
                                // graph.GetIdx(task) locates this task's control entry, which is
                                // passed by ref so that Start's completion flag is written into
                                // the buffer.
                                Start(graphEntity, task, ref taskControls.ElementAt(graph.GetIdx(task)));
                                break;
                            }
                            case VarType.Component:
                            {
                                if (EntityManager.HasComponent<Variables>(task.TargetNode.Target))
                                {
                                    Start(task.TargetNode.Target, task, ref taskControls.ElementAt(graph.GetIdx(task)));
                                }
                                else
                                {
                                    // When the Variables component is missing, the error is logged
                                    // but Start is not called, so the task's control entry is not
                                    // marked completed.
                                    GOOSE.LogError($"Entity {task.TargetNode.Target.ToFixedString()} does not have any variables, try adding a variable prefab to it");
                                }
                                break;
                            }
                            case VarType.Hash:
                            {
                                if (EntityManager.HasComponent<Variables>(task.TargetNode.Target))
                                {
                                    Start(task.TargetNode.Target, task, ref taskControls.ElementAt(graph.GetIdx(task)));
                                }
                                else
                                {
                                    GOOSE.LogError($"Entity {task.TargetNode.Target.ToFixedString()} does not have any variables, try adding a variable prefab to it");
                                }
                                break;
                            }
                        }
                    }
                }).Run();
        }

        private void Start(Entity graphEntity, in EDBTaskSetBlackboardInt task, ref EDBControlTask control)
        {
            control.IsCompleted = true;

            ref var variable = ref GraphVariables.GetVariable(graphEntity, task.VariableHash);
            // Copying into a local lets source.Source be passed by ref, which a field of the
            // readonly in parameter would not allow.
            var source = task.Source;
            variable.SetIntTo(ref source.Source);
        }
    }
}

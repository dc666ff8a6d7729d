/*
 * Per-frame system for blackboard count check tasks. For each graph entity whose current state
 * matches the state of its first task control, it fills a reused list with the graph's nodes. It
 * then drops the nodes whose TransitionToNode is -1 and passes the first task element and first
 * control to Start.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using Unity.Collections;
using Unity.Entities;

namespace JALTETOR
{
    public partial class ESExecuteTaskCheckBlackboardCount : ESExecuteTask<EDBTaskCheckBlackboardCount>, ISystemPauseWithGame
    {
        /// <summary>
        /// Created on first use with the node count of whichever graph is processed first, then
        /// kept across frames; it is cleared before every fill.
        /// </summary>
        private BELLENOList<Node> _candidatesCache;

        protected override void UpdateAll()
        {
            // Runs on the main thread without Burst because the lambda reads and writes the
            // managed _candidatesCache field and calls the instance method Start.
            Entities
                .WithoutBurst()
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskCheckBlackboardCount> tasks) =>
                {
                    // Only element 0 of the control and task buffers is read, so graphs in any
                    // other state are skipped for this frame.
                    if (graph.CurrentID == (taskControls[0].CurrentStateID))
                    {
                        var candidates = _candidatesCache;
                        if (candidates is null)
                        {
                            candidates = new BELLENOList<Node>(graph.Nodes.Count, Allocator.TempJob);
                            _candidatesCache = candidates;
                        }

                        candidates.Clear();
                        candidates.AddRange(graph.Nodes.AsSpan());

                        candidates.RemoveAll(x => x.TransitionToNode == -1);

                        Start(graphEntity, tasks[0], ref taskControls.ElementAt(0), ref graph.Transition);
                    }
                }).Run();
        }

        private void Start(Entity graphEntity, in EDBTaskCheckBlackboardCount task, ref EDBControlTask control, ref TransitionBlittable transition)
        {

        }
    }
}

/*
 * Runs every room-type comparison task on graph entities each update. For each entity the task
 * buffer is walked through TraverseControl, which calls Start for a task; Start picks a transition
 * that is written into the traversal state's Verb and marks the control as no longer writable. The
 * work runs on the main thread without Burst because Start reads the managed LevelManager
 * singleton.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Game;
using Unity.Entities;
using Unity.Profiling;
using Entity = Unity.Entities.Entity;

namespace JALTETOR
{
    #region Tasks

    public partial class ESExecuteTaskCompareRoomType : ESExecuteTask<EDBTaskCompareRoomType>, ISystemPauseWithGame
    {
        ProfilerMarker mTraverse = new ProfilerMarker("SC_CompareRoomType.OnUpdate");

        protected override void UpdateAll()
        {
            using var scope = mTraverse.Auto();

            Entities.
                ForEach((Entity graphEntity,
                    ref ECGraph graph,
                    ref DynamicBuffer<EDBControlTask> taskControls,
                    in DynamicBuffer<EDBTaskCompareRoomType> tasks
                    ) =>
                    {
                        var graphCopy = graph; // lambdas cannot capture the ref parameter
                        // graphCopy feeds the second lambda, which produces the graph node's debug
                        // string only when it is invoked.
                        graph.TraverseControl(ref taskControls, tasks, DataTask, (index, control, state, task) => Start(graphEntity, task, ref control, out state.Verb), () => graphCopy.Definition[graphEntity].Node?.DebugString);
                    })
                .WithoutBurst()
                .Run();
        }

        static void Start(Entity graphEntity, in EDBTaskCompareRoomType task, ref EDBControlTask control, out TransitionBlittable transition)
        {

            LevelManager levelManager = LevelManager.Instance as LevelManager;
            // Without a LevelManager, or with a null target below, the task ends on the Halted
            // transition instead of either configured branch.
            if (levelManager == null)
            {
                transition = new TransitionBlittable() { TransitionType = (int)EDBTCRoomTypeTransitions.Halted };
                control.Writable = false;
                return;
            }

            Entity roomProvider = task.Target;

            if (Entity.Equals(roomProvider, Entity.Null))
            {
                transition = new TransitionBlittable() { TransitionType = (int)EDBTCRoomTypeTransitions.Halted };
                control.Writable = false;
                return;
            }

            int roomType = task.RoomType;

            var roomTypes = levelManager.GetRoomType(roomProvider);

            // Example: RoomType 2 becomes HouseRoom value 2; if the rooms reported for the target
            // include it, TransitionTrue is taken, otherwise TransitionFalse.
            if (roomTypes.Contains((HouseRoom)roomType))
            {
                transition = task.TransitionTrue;
            }
            else
            {
                transition = task.TransitionFalse;
            }

            control.Writable = false;
        }
    }

    #endregion
}

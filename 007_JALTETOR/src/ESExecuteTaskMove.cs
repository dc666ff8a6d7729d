/*
 * Advances move tasks for entities that run a task graph, through a system that schedules one
 * parallel chunk job per update. The system works out the frame step, and the job then visits each
 * graph entity and takes the move task and its control entry at the graph's current task index. It
 * runs two passes over them: Start for tasks whose control index is 0, then Tick for tasks marked
 * running. Control.Index works as a small state value: 0 not started, 2 running, 1 finished or
 * stopped. Each pass works on struct copies and writes the task, control entry and graph back into
 * the chunk.
 */
using Unity.Burst;
using Unity.Burst.Intrinsics;
using Unity.Collections;
using Unity.Entities;
using BELLENO.Core.GOOSE;
using JALTETOR;
using BELLENO.Core;
using Unity.Mathematics;
using Unity.Profiling;

namespace JALTETOR
{
    /// <summary>
    /// Asks the system ordering to place this system after the open generic ESExecuteTask&lt;&gt;
    /// systems.
    /// </summary>
    [UpdateAfter(typeof(ESExecuteTask<>))]
    public class ESExecuteTaskMove : ESExecuteTask<EDBTaskMove>, ISystemPauseWithGame
    {
        /// <summary>
        /// Selects the entities the job visits: the graph and task buffers are written, and the
        /// occupant, room, floor area and nav path components must be present.
        /// </summary>
        private EntityQuery _graphQuery;
        /// <summary>
        /// The lookups below are created once as read-only in OnCreate and handed to the job each
        /// update.
        /// </summary>
        private ComponentDataFromEntity<ECRoomOccupant> _cfeOccupant;
        private ComponentDataFromEntity<ECNavPath> _cfeNav;
        private ComponentDataFromEntity<ECTransform> _cfeTransform;
        private ComponentDataFromEntity<ECFloorArea> _cfeArea;
        private ComponentDataFromEntity<ECRoom> _cfeRoom;
        /// <summary>
        /// Built from this system and passed to the job as RoomFromEntity, and from there into the
        /// task's Run call.
        /// </summary>
        private CFECanEnterRoom _cfeCanEnter;
        private BufferFromEntity<EDBTaskMove> _dbfeTask;

        protected override void OnCreate()
        {
            base.OnCreate();
            // Because the query requires ECRoomOccupant and ECNavPath, the job's Occupants[entity]
            // and Navs[entity] reads refer to components these entities carry.
            this._graphQuery = this.GetEntityQuery(
                    ComponentType.ReadWrite<ECGraph>(),
                    ComponentType.ReadWrite<EDBTaskMove>(),
                    ComponentType.ReadWrite<EDBControlTask>(),
                    ComponentType.ReadWrite<EDBVector3>(),
                    ComponentType.ReadWrite<EDBFloat>(),
                    ComponentType.ReadWrite<EDBEntity>(),
                    ComponentType.ReadOnly<ECRoomOccupant>(),
                    ComponentType.ReadOnly<ECRoom>(),
                    ComponentType.ReadOnly<ECFloorArea>(),
                    ComponentType.ReadOnly<ECNavPath>()
            );
            this._cfeRoom = this.GetComponentDataFromEntity<ECRoom>(true);
            this._cfeArea = this.GetComponentDataFromEntity<ECFloorArea>(true);
            this._cfeTransform = this.GetComponentDataFromEntity<ECTransform>(true);
            this._cfeOccupant = this.GetComponentDataFromEntity<ECRoomOccupant>(true);
            this._cfeNav = this.GetComponentDataFromEntity<ECNavPath>(true);
            this._cfeCanEnter = new CFECanEnterRoom(this);
            this._dbfeTask = this.GetBufferFromEntity<EDBTaskMove>(false);
        }

        protected override void UpdateAll()
        {
            // The step starts as the frame delta, and MultiplyTime wins over FixedTime: with a
            // 0.02 delta and Multiple 3 the step is 0.06, while with only FixedTime set the frame
            // delta is replaced by FixedTimeStep.
            var fixedDeltaTime = Time.DeltaTime;
            if (Api.Time.MultiplyTime)
                fixedDeltaTime *= Api.Time.Multiple;
            else if (Api.Time.FixedTime)
                fixedDeltaTime = Api.Time.FixedTimeStep;
            // These handles are requested writable because the job stores the graph, task and
            // control values back into the chunk.
            ComponentTypeHandle<ECGraph> graphHandle = GetComponentTypeHandle<ECGraph>(false);
            BufferTypeHandle<EDBTaskMove> task = GetBufferTypeHandle<EDBTaskMove>(false);
            BufferTypeHandle<EDBControlTask> control = GetBufferTypeHandle<EDBControlTask>(false);
            // Completes the work already on this system's Dependency before the new job is
            // scheduled on top of it.
            this.CompleteDependency();
            // Each chunk of the query is processed in parallel, with the computed step passed in
            // as DeltaTime.
            this.Dependency = new JobUpdateGraph
            {
                DeltaTime = fixedDeltaTime,
                Rooms = this._cfeRoom,
                Areas = this._cfeArea,
                Transforms = this._cfeTransform,
                Navs = this._cfeNav,
                Occupants = this._cfeOccupant,
                RoomFromEntity = this._cfeCanEnter,
                EntityType = GetEntityTypeHandle(),
                GraphType = graphHandle,
                TaskType = task,
                TaskControlType = control,
                VectorVarType = GetBufferTypeHandle<EDBVector3>(false),
                FloatVarType = GetBufferTypeHandle<EDBFloat>(false),
                EntityVarType = GetBufferTypeHandle<EDBEntity>(false)
            }.ScheduleParallel(this._graphQuery, this.Dependency);
        }

        [BurstCompile]
        public struct JobUpdateGraph : IJobChunk
        {
            /// <summary>
            /// The time step for this update, already scaled or fixed by UpdateAll.
            /// </summary>
            public float              DeltaTime;
            public EntityCommandBuffer.ParallelWriter Ecb;
            [ReadOnly] public ComponentDataFromEntity<ECRoom>     Rooms;
            [ReadOnly] public ComponentDataFromEntity<ECFloorArea> Areas;
            [ReadOnly] public ComponentDataFromEntity<ECTransform> Transforms;
            [ReadOnly] public ComponentDataFromEntity<ECNavPath>   Navs;
            [ReadOnly] public ComponentDataFromEntity<ECRoomOccupant> Occupants;
            [ReadOnly] public CFECanEnterRoom RoomFromEntity;
            [ReadOnly] public CanUseRoomData  CanUseRoomData;
            [ReadOnly] public EntityTypeHandle EntityType;

            /// <summary>Graph のコンポーネントハンドル</summary>
            public ComponentTypeHandle<ECGraph> GraphType;
            /// <summary>タスク バッファのハンドル</summary>
            public BufferTypeHandle<EDBTaskMove> TaskType;
            /// <summary>
            /// Parallel to the task buffer: both are indexed with the same CurrentTaskIndex.
            /// </summary>
            public BufferTypeHandle<EDBControlTask> TaskControlType;
            /// <summary>
            /// Per-entity variable buffers handed to Start, Tick and the task's own methods.
            /// </summary>
            public BufferTypeHandle<EDBVector3> VectorVarType;
            public BufferTypeHandle<EDBFloat> FloatVarType;
            public BufferTypeHandle<EDBEntity> EntityVarType;

            /// <summary>
            /// Handles one chunk in two passes over its entities, and in both passes only the task
            /// at the graph's current index is touched.
            /// </summary>
            public void Execute(ArchetypeChunk chunk, int chunkIndex, int firstEntityIndex)
            {
                // ECGraph が存在しない場合は、除外
                if (chunk.Has(this.GraphType) == false)
                    return;
                // ECGraph と ECTask のコレクション
                var entities      = chunk.GetNativeArray(this.EntityType);
                // Arrays and accessors point into the chunk, so writing to them changes the stored
                // entity data.
                var graphs4       = chunk.GetNativeArray(this.GraphType);
                var task4         = chunk.GetBufferAccessor(this.TaskType);
                var taskControl4  = chunk.GetBufferAccessor(this.TaskControlType);
                var vectorVars4   = chunk.GetBufferAccessor(this.VectorVarType);
                var floatVars4    = chunk.GetBufferAccessor(this.FloatVarType);
                var entityVars4   = chunk.GetBufferAccessor(this.EntityVarType);
                // ECEntity ごとに実施
                for (int index = 0; index < chunk.Count; index++)
                {
                    var entity     = entities[index];
                    var graph      = graphs4[index];
                    var task       = task4[index];
                    var control    = taskControl4[index];
                    var vectorVars = vectorVars4[index];
                    var floatVars  = floatVars4[index];
                    var entityVars = entityVars4[index];
                    // CurrentTaskIndex must be a valid index into both the task buffer and the
                    // control buffer of this entity.
                    var moveTask    = task[graph.CurrentTaskIndex];
                    var taskControl = control[graph.CurrentTaskIndex];
                    // The graph is a local copy, so graph.Transition is changed through ref here
                    // and stored at the end of the iteration.
                    ESExecuteTaskMove.Start(entity,
                                            ref moveTask,
                                            ref taskControl,
                                            ref graph.Transition,
                                            this.Occupants[entity],
                                            in vectorVars,
                                            in floatVars,
                                            in entityVars,
                                            ref this.Rooms,
                                            ref this.Areas,
                                            ref this.Transforms);
                    // The task, control entry and graph are struct copies, and without these
                    // writes anything Start changed would be lost.
                    task[graph.CurrentTaskIndex] = moveTask;
                    control[graph.CurrentTaskIndex] = taskControl;
                    graphs4[index] = graph;
                }
                // This is a separate pass, so every entity in the chunk is started before any is
                // ticked. It re-reads the buffers so Tick sees what Start wrote. A task that Start
                // just finished leaves control.Index at 1, so Tick returns early for it; one left
                // at 2 (running) is ticked.
                for (int index = 0; index < chunk.Count; index++)
                {
                    var entity     = entities[index];
                    var graph      = graphs4[index];
                    var task       = task4[index];
                    var control    = taskControl4[index];
                    var vectorVars = vectorVars4[index];
                    var floatVars  = floatVars4[index];
                    var entityVars = entityVars4[index];
                    var moveTask    = task[graph.CurrentTaskIndex];
                    var taskControl = control[graph.CurrentTaskIndex];
                    // Tick gets the same buffers and lookups as Start plus the nav path,
                    // transform, step and room-entry data that Run needs.
                    ESExecuteTaskMove.Tick(entity,
                                           in graph,
                                           ref moveTask,
                                           this.Navs[entity],
                                           this.Transforms[entity],
                                           this.Occupants[entity],
                                           ref taskControl,
                                           ref graph.Transition,
                                           this.DeltaTime,
                                           in entityVars,
                                           in vectorVars,
                                           in floatVars,
                                           ref this.Rooms,
                                           ref this.Areas,
                                           ref this.Transforms,
                                           ref this.RoomFromEntity,
                                           ref this.CanUseRoomData);
                    // Stores Tick's changes the same way the first pass stores Start's.
                    task[graph.CurrentTaskIndex] = moveTask;
                    control[graph.CurrentTaskIndex] = taskControl;
                    graphs4[index] = graph;
                }
            }
        }

        /// <summary>ECGraph に対して、Start()を実行する</summary>
        private static void Start(Entity graphEntity,
                                  ref EDBTaskMove task,
                                  ref EDBControlTask control,
                                  ref TransitionBlittable transition,
                                  in ECRoomOccupant occupant,
                                  in DynamicBuffer<EDBVector3> vectorVars,
                                  in DynamicBuffer<EDBFloat> floatVars,
                                  in DynamicBuffer<EDBEntity> entityVars,
                                  ref ComponentDataFromEntity<ECRoom> cfeRoom,
                                  ref ComponentDataFromEntity<ECFloorArea> cfeArea,
                                  ref ComponentDataFromEntity<ECTransform> cfeTransform)
        {
            /// Nodeで 制御
            if (control.Index == 0)
            {
                // Start only acts on a task in state 0. If task.Start succeeds, the state becomes
                // 1 when the task already reports itself complete, else 2 (running); for example a
                // true result with IsComplete false gives 2, and the second pass ticks it in the
                // same update.
                if (task.Start(graphEntity, in vectorVars, in floatVars, in entityVars,
                               in occupant.RoomEntity,
                               ref cfeRoom,
                               ref cfeArea,
                               ref cfeTransform))
                {
                    // ノードの実行状態 = running
                    control.Index = task.IsComplete ? 1 : 2;
                }
                else
                {
                    // A failed start marks the task finished and complete, so Start skips it from
                    // then on and Tick returns early for it.
                    control.Index = 1;
                    task.IsComplete = true;
                }
            }
        }

        /// <summary>Q.タスク有効化直後に実行</summary>
        private static void Tick(Entity graphEntity,
                                 in ECGraph graph,
                                 ref EDBTaskMove task,
                                 in ECNavPath navAgent,
                                 in ECTransform transform,
                                 in ECRoomOccupant occupant,
                                 ref EDBControlTask control,
                                 ref TransitionBlittable transition,
                                 float fixedDeltaTime,
                                 in DynamicBuffer<EDBEntity> entityVars,
                                 in DynamicBuffer<EDBVector3> vectorVars,
                                 in DynamicBuffer<EDBFloat> floatVars,
                                 ref ComponentDataFromEntity<ECRoom> cfeRoom,
                                 ref ComponentDataFromEntity<ECFloorArea> cfeArea,
                                 ref ComponentDataFromEntity<ECTransform> cfeTransform,
                                 ref CFECanEnterRoom cfeEnterRoom,
                                 ref CanUseRoomData canUseRoom)
        {
            // Tasks bound to a character only run for the entity whose occupant is that character.
            if (!IsOccupant(task, occupant))
                return;
            // Only running tasks (index 2) are advanced here. Pending or finished ones are left
            // alone.
            if (control.Index != 2)
                return;
            // The task ends either when it flags itself complete or when the whole graph status
            // reads Success.
            if (task.IsComplete || graph.Node.Graph.Status.StatusType == ENodeStatus.Success)
            {
                // Records which task slot finished before switching the state to 1.
                control.CompleteIndex = graph.CurrentTaskIndex;
                control.Index = 1;
                return;
            }
            bool moved;
            // The CanTask check is made only once the task reports that its start was called;
            // before that, Run goes ahead without it.
            if (task.StartCalled)
            {
                // When the graph status no longer allows the task at IdxInGraph, the slot is
                // recorded and handed to control.Abort with the variable buffers instead of
                // running.
                if (graph.Node.Graph.Status.CanTask(task.IdxInGraph) is false)
                {
                    control.CompleteIndex = graph.CurrentTaskIndex;
                    control.Abort(graphEntity, vectorVars, floatVars, entityVars);
                    return;
                }
            }
            // Run gets the step, the entity's transform, occupant and nav path, the variable
            // buffers and the room lookups, and its bool result decides whether the task carries
            // on.
            moved = task.Run(fixedDeltaTime, transform, occupant, navAgent, vectorVars, floatVars, entityVars, TransitionBlittable.t(graph.EventQueue), cfeRoom, cfeArea,
                             cfeTransform, cfeEnterRoom, canUseRoom);
            if (moved)
            {
                // The value from TransitionBlittable.t may be null, in which case Start is not
                // called.
                TransitionBlittable.t(graph.EventQueue)?.Start();
            }
            else
            {
                // A false result from Run records the slot and aborts the task through
                // control.Abort, and the method returns without touching IsCompleted.
                control.CompleteIndex = graph.CurrentTaskIndex;
                control.Abort(graphEntity, vectorVars, floatVars, entityVars);
                return;
            }
            // After a successful Run the task stays running and not completed, so the next update
            // ticks it again.
            if (moved)
            {
                control.IsCompleted = false;
                control.Index = 2;
            }
            else
            {
                control.IsCompleted = true;
            }
        }

        /// <summary>ECEntity が occupant であるか判定</summary>
        private static bool IsOccupant(EDBTaskMove task, ECRoomOccupant occupant)
        {
            // A null OccupantEntity means the task is not bound to one character, so every entity
            // passes; otherwise only an exact match with occupant.CharacterEntity does.
            var entity = task.OccupantEntity;
            if (entity == SerializableEntity.Null)
                return true;
            bool occupantCheck = entity == occupant.CharacterEntity;
            return occupantCheck;
        }
    }
}

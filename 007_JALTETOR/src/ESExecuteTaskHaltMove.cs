using System.Collections.Generic;
using System.Runtime.InteropServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using UpdateAfterAttribute = Unity.Entities.UpdateAfterAttribute;

namespace JALTETOR
{
	[UpdateAfter(typeof(ESExecuteTaskMove))]
	public class ESExecuteTaskHaltMove : ESExecuteTask<EDBTaskHaltMove>, BELLENO.Core.ISystemPauseWithGame
	{
		private EntityQuery _graphQuery;

		private ComponentDataFromEntity<ECTransform> _cfeTransform;

		private ComponentDataFromEntity<ECNavPath> _cfeNav;
		
        protected override void OnCreate()
		{

		}

        protected override void UpdateAll()
		{
			// Empty
		}

		private static void Tick(Entity graphEntity, Entity nodeEntity, ref EDBTaskHaltMove task, [In] ref ECNavPath navAgent, [In] ref ECTransform transform, ref EDBControlTask control, ref TransitionBlittable transition, ref ComponentDataFromEntity<ECTransform> transforms)
		{
            ECTransform transNode = transforms[nodeEntity];

            float3x3 result = new float3x3(0.0f);
            result.c0 = transform.Right;
            result.c1 = transform.Forward;
            result.c2 = transform.Up;

            // The matrix columns are the transform's own right, forward and up axes, so the
            // composed target rotation is derived only from the current transform.
            quaternion rotation = math.quaternion(result);
            quaternion targetRotation = math.mul(transform.Rotation, rotation);
            navAgent.Target = transNode.Position;
            // The agent keeps its heading as an angle around Y (0 facing +Z).
            float3 targetForwards = math.mul(targetRotation, new float3(0f, 0f, 1f));
            navAgent.Rotation = System.MathF.Atan2(targetForwards.x, targetForwards.z);
            // The halt target is the node's position, reached with no speed cap.
            navAgent.MaxSpeed = float.MaxValue;
		}

        private void PickRandomNavTarget(Entity characterEntity, ref ECNavPath navPath, [In] ref ECNode node, [In] ref ECRoomOccupant occupant)
        {   
            Unity.Entities.EntityManager entityManager = base.EntityManager;
            DynamicBuffer<ERNavBuffer> navBuffers;
            // Without a nav buffer on the node's element there are no positions to pick from, and
            // the path is left unchanged.
            if (entityManager.TryGetBuffer(node.Element, out navBuffers) == false)
            {                
                return;
            }
            DynamicBuffer<ERQuadNodeOccupant> occupants;
            if (entityManager.TryGetBuffer(node.Element, out occupants))
            {
                navPath.EntityTarget = characterEntity;
                navPath.MaxSpeed = 2f;
                // If the character is not found among the occupants, navBuffer stays default and
                // its arrays are empty.
                ERNavBuffer navBuffer = default(ERNavBuffer);
                for (int i = 0; i < occupants.Length; i++)
                {
                    if (occupants[i].Entity == characterEntity)
                    {
                        // QuadIndex of the matching occupant selects which nav buffer entry holds
                        // this character's walkable points.
                        navBuffer = navBuffers[occupants[i].QuadIndex];
                        break;
                    }
                }

                // A negative NodeIdx is clamped to zero for the key's y component.
                int3 key = new int3(0, math.max(0, occupant.NodeIdx), 0);
                // NextInt's upper bound is exclusive, so x is a valid index into Positions; an
                // empty Positions gives a range of 0 to 0.
                ERNavRandom navRandom = entityManager.GetComponentData<ERNavRandom>(node.Element);
                key.x = navRandom.Value.NextInt(0, navBuffer.Positions.Length);
                entityManager.SetComponentData(node.Element, navRandom);

                // HumanConnections is read with the same index, so it must be at least as long as
                // Positions.
                key.z = navBuffer.HumanConnections[key.x];
                navPath.Target = navBuffer.Positions[key.x];
                // EntityTarget was set to the character earlier and is cleared once a position
                // target is chosen, so the path ends up following the point rather than an entity.
                navPath.EntityTarget = Entity.Null;
            }
        }

        [BurstCompile]
        private struct JobUpdateGraph : IJobChunk
        {
            [ReadOnly]
            public ComponentDataFromEntity<ECTransform> Transforms;
            [NativeDisableParallelForRestriction]
            public ComponentDataFromEntity<ECNavPath> Navs;
            [ReadOnly]
            public EntityTypeHandle EntityType;
            public ComponentTypeHandle<ECGraph> GraphType;
            public BufferTypeHandle<EDBTaskHaltMove> TaskType;
            public BufferTypeHandle<EDBControlTask> TaskControlType;

            public void Execute(ArchetypeChunk chunk, int chunkIndex, int firstEntityIndex)
            {
                NativeArray<Entity> entities = chunk.GetNativeArray(EntityType);
                NativeArray<ECGraph> graphs = chunk.GetNativeArray(GraphType);
                BufferAccessor<EDBTaskHaltMove> taskBuffers = chunk.GetBufferAccessor(TaskType);
                BufferAccessor<EDBControlTask> controlBuffers = chunk.GetBufferAccessor(TaskControlType);
                for (int i = 0; i < chunk.Count; i++)
                {
                    DynamicBuffer<EDBTaskHaltMove> tasks = taskBuffers[i];
                    DynamicBuffer<EDBControlTask> controls = controlBuffers[i];
                    NativeList<TransitionBlittable> transitions = graphs[i].Transitions;
                    Entity graphEntity = entities[i];
                    ECGraph graph = graphs[i];
                    for (int j = 0; j < tasks.Length; j++)
                    {
                        ref EDBTaskHaltMove task = ref tasks.ElementAt(j);
                        ref EDBControlTask control = ref controls.ElementAt(j);
                        // A muted task reports Success at once and skips the halt entirely, so a
                        // muted halt never touches the nav agent.
                        if (control.IsMuted == 1)
                        {
                            control.DesiredControl = (int)TaskStatus.Success;
                            continue;
                        }
                        // NodeIdx indexes graph.Nodes directly with no bounds check, so it must be
                        // a valid node index for this graph.
                        Entity element = graph.Nodes[task.NodeIdx];
                        // GetOrDefault yields a default nav path and transform when the graph
                        // entity lacks them, so Tick still runs, on zeroed data.
                        ECNavPath navAgent = Navs.GetOrDefault(graphEntity);
                        ECTransform transform = Transforms.GetOrDefault(graphEntity);
                        // The transition is copied out, handed to Tick by ref, then written back
                        // below, because a NativeList element cannot be passed by ref directly.
                        TransitionBlittable transition = transitions[task.TransitionIdx];
                        Tick(graphEntity, element, ref task, ref navAgent, ref transform, ref control, ref transition, ref Transforms);
                        if (Navs.HasComponent(graphEntity))
                        {
                            Navs[graphEntity] = navAgent;
                        }
                        transitions[task.TransitionIdx] = transition;
                    }
                }
            }
        }
    }

#if false // A repeat of EDBTaskHasCompletedResearchProject and TaskHasCompletedResearchProject; TaskDefinition_HasCompletedResearchProject.cs holds the fuller ones.
    [System.Serializable]
    public struct EDBTaskHasCompletedResearchProject : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public TransitionBlittable TransitionTrue;

        public TransitionBlittable TransitionFalse;

        /// <summary>
        /// Always false, so this check does not keep running once the project is complete.
        /// </summary>
        public bool KeepRunningIfComplete { get { return false; } }

        [Unity.Properties.CreateProperty]
        public float UpdateTimer
        {
            get;

            set;
        }

        [field: UnityEngine.SerializeField]
        [Unity.Properties.CreateProperty]
        public int DefinitionUID
        {
            get;

            set;
        }

        [field: UnityEngine.SerializeField]
        [Unity.Properties.CreateProperty]
        public int IdxInGraph
        {
            get;

            set;
        }
    }

    [System.Serializable]
    public class TaskHasCompletedResearchProject : TaskDefinition<EDBTaskHasCompletedResearchProject>
    {
        public int Project;
        public override void CreateBlittable(ref EDBTaskHasCompletedResearchProject element, GraphDefinition graph)
        {

        }

        /// <summary>
        /// This task raises no events and returns null rather than an empty list.
        /// </summary>
        public override List<StaticString> GetEvents()
        {
            return null;
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {

        }
    }
#endif
}

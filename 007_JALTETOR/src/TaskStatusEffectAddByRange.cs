/*
 * Declares a graph task in three parts: a blittable buffer element with the runtime data, a
 * serializable authoring definition with the editor-facing values, and an execution system. The
 * system keeps component lookups for floor areas and three character kinds, plus a query over
 * characters. It bundles read-only character and room-occupant data into InputQueries for its
 * per-task Start. GetRoom turns an entity variable into a room entity.
 */
using System.Runtime.InteropServices;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Collections;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
	[System.Serializable]
	public struct EDBTaskStatusEffectAddByRange : ITaskComponent, IBufferElementData, IComponentTimer
	{
		/// <summary>
		/// Range kept in squared form, so a radius of 3 is held as 9 and must be compared with
		/// squared distances.
		/// </summary>
		public float SqrRadius;

		public EntityBlittable FloorArea;

		public bool IncludeSelf;

		public ECharacterType FilterType;

		public EntityBlittable Context;

		public int StatusEffectID;

		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID { get; set; }

		/// <summary>
		/// Fixed at false for every element and not stored with the buffer data.
		/// </summary>
		public bool KeepRunningIfComplete => false;

		[field: SerializeField]
		[CreateProperty]
		public int IdxInGraph { get; set; }

		[CreateProperty]
		public float UpdateTimer { get; set; }
	}

	[System.Serializable]
	public class TaskStatusEffectAddByRange : TaskDefinition<EDBTaskStatusEffectAddByRange>
	{
		[SerializeReference]
		public StaticFloat Radius;

		[SerializeReference]
		public StaticBool IncludeSelf;

		[SerializeReference]
		public DynamicEntity_Location FloorArea;

		public int StatusEffectID;

		public ECharacterType FilterType;

		[SerializeReference]
		public DynamicEntity Context;

		public override void CreateBlittable(ref EDBTaskStatusEffectAddByRange element, GraphDefinition graph)
		{
		}

		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
	}

	public class ESExecuteTaskStatusEffectAddByRange : ESExecuteTask<EDBTaskStatusEffectAddByRange>, ISystemPauseWithGame
	{
		/// <summary>
		/// Lookups kept on the system so they can be passed into InputQueries.
		/// </summary>
		private ComponentDataFromEntity<ECFloorArea> _cfeFloorArea;

		private ComponentDataFromEntity<ECStudent> _cfeStudent;

		private ComponentDataFromEntity<ECStaff> _cfeStaff;

		private ComponentDataFromEntity<ECVisitor> _cfeVisitor;

		private EntityQuery _allCharacters;

		protected override void OnCreate()
		{
		}

		protected override void UpdateAll()
		{
		}

		/// <summary>
		/// The jobIndex serves as the sort key for commands recorded through the parallel command
		/// buffer writer.
		/// </summary>
		private static void Start(Entity graphEntity, [In] ref ECGraph ecGraph, [In] ref EDBTaskStatusEffectAddByRange task, ref EDBControlTask control, ref DynamicBuffer<EDBEntity> entityVars, [In] ref InputQueries queries, EntityCommandBuffer.ParallelWriter commandBuffer, int jobIndex)
		{
		}

		/// <summary>
		/// Global variables resolve through the room-scoped global lookup, and all others through
		/// ResolveEntityExec. Either way, the entity is returned only when it is non-null and
		/// carries ECFloorArea.
		/// </summary>
		private static Entity GetRoom(EntityBlittable variable, [In] ref DynamicBuffer<EDBEntity> entityVars, ComponentDataFromEntity<ECFloorArea> floorAreaQuery)
		{
			if (variable.Type == EntityVariableType.Global)
			{
				Entity globalEntity = default(Entity);
				// Needed only as a ref argument; the resolved guid is ignored.
				System.Guid guid = default(System.Guid);
				entityVars.ResolveGlobalVar(variable.ID, GuidVariableScope.Room, ref globalEntity, ref guid);
				if (globalEntity != Entity.Null && floorAreaQuery.HasComponent(globalEntity))
				{
					return globalEntity;
				}
			}
			else
			{
				Entity resolvedEntity = entityVars.ResolveEntityExec(variable);
				if (resolvedEntity != Entity.Null && floorAreaQuery.HasComponent(resolvedEntity))
				{
					return resolvedEntity;
				}
			}
			// Unresolved variables and entities without a floor area both end here, so callers
			// must check for Entity.Null.
			return Entity.Null;
		}

		/// <summary>
		/// The ReadOnly marks let several job workers read these arrays and lookups at once.
		/// </summary>
		private struct InputQueries
		{
			[ReadOnly]
			public NativeArray<Entity> CharacterEntities;

			[ReadOnly]
			public NativeArray<ECTransform> CharacterTransforms;

			[ReadOnly]
			public NativeArray<Entity> OccupantEntities;

			[ReadOnly]
			public NativeArray<ECTransform> OccupantTransforms;

			[ReadOnly]
			public NativeArray<ECRoomOccupant> OccupantInfos;

			[ReadOnly]
			public ComponentDataFromEntity<ECFloorArea> FloorAreaQuery;

			[ReadOnly]
			public ComponentDataFromEntity<ECStudent> CFEStudent;

			[ReadOnly]
			public ComponentDataFromEntity<ECStaff> CFEStaff;

			[ReadOnly]
			public ComponentDataFromEntity<ECVisitor> CFEVisitor;
		}
	}
}

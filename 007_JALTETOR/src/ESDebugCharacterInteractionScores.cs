/*
 * Builds a per-frame debug pass over characters and floor areas. Each update gathers read-only
 * lookups for character attributes, interaction controllers and room occupants, plus two
 * table-data values, and packs them into a DisplayClass.
 * DebugInteractionScoresJob.ScheduleTimeInitialize returns early when no ECFloorArea entity
 * exists. Otherwise it copies those values into the job, sets up the floor-area entity provider
 * and lookup, and writes the values back. Execute prepares each chunk's entity array and passes
 * every entity to OriginalLambdaBody, whose body is empty.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using GalmeVo;
using UnityEngine;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Jobs;
using Unity.Mathematics;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities.UniversalDelegates;
using Unity.Profiling;

using Random = Unity.Mathematics.Random;

namespace JALTETOR
{
	public partial class ESDebugCharacterInteractionScores : SystemBase
	{
		private CFESearchInteraction _cfeSearchInteraction;
		public float Distance;
		private EntityQuery _query;
		private ProfilerMarker _profilerMarker;
		protected override void OnCreate()
		{
			// The marker takes the system's full type name, so profiler entries show which system
			// they belong to.
			_profilerMarker = new ProfilerMarker(ProfilerCategory.Scripts, GetType().FullName);
			// The query needs read-write ECInteractionControllerSimple and CFESearchInteraction,
			// read-only transform, character type and attributes, and both tables as read-only.
			_query = CreateQuery(this);
		}
		protected override void OnUpdate()
		{
			// Passing true makes each lookup read-only, so jobs can read it alongside other
			// readers.
			ComponentDataFromEntity<ECCharacterAttributes> cfeAttributes = GetComponentDataFromEntity<ECCharacterAttributes>(true);
			ComponentDataFromEntity<ECInteractionControllerSimple> cfeInteractionController = GetComponentDataFromEntity<ECInteractionControllerSimple>(true);
			ComponentDataFromEntity<ECRoomOccupant> cfeOccupant = GetComponentDataFromEntity<ECRoomOccupant>(true);

			// Clears any filter set on the query earlier, so it matches every entity with the
			// required components.
			_query.ResetFilter();

			// Fields left out here, entity and cfeSearchInteraction, stay at their default values;
			// empty_hash and commonSeed are explicitly zero.
			DisplayClass displayClass = new DisplayClass
			{
				hostSystem = this
				,
				cfeAttributes = cfeAttributes
				,
				cfeOccupant = cfeOccupant
				,
				cfeInteractionController = cfeInteractionController
				,
				canUseRoom = GetTableDataReadRW<CanUseRoomData>()
				,
				activitySelectionConfigData = GetTableDataReadRW<ActivitySelectionConfigData>()
				,
				empty_hash = 0
				,
				commonSeed = 0
			};
			new DebugInteractionScoresJob().ScheduleTimeInitialize(this, ref displayClass);
		}
		protected override void OnCreateForCompiler()
		{
			base.OnCreateForCompiler();
			// Builds the same query as OnCreate and reads each table once into locals that are not
			// kept.
			_query = CreateQuery(this);
			CanUseRoomData canUseRoomData;
			ActivitySelectionConfigData activitySelectionConfigData;
			CanUseRoomData.Lookup.Read(this, out canUseRoomData);
			ActivitySelectionConfigData.Lookup.Read(this, out activitySelectionConfigData);
		}
		private T GetTableDataReadRW<T>() where T : struct
		{
			// Reads the shared table of type T for this system; any struct type T works.
			TableDataLookup<T>.Shared.Read(this, out T value);
			return value;
		}

		public static EntityQuery CreateQuery(ComponentSystemBase componentSystem)
		{
			// A Temp allocator is enough because the builder only lives inside this call.
			EntityQueryBuilder builder = new EntityQueryBuilder(Allocator.Temp);
			builder.WithAllRW<ECInteractionControllerSimple, CFESearchInteraction>().WithAll<ECTransform, ECCharacterType, ECCharacterAttributes>();
			CanUseRoomData.Lookup.AddReadOnly(builder);
			ActivitySelectionConfigData.Lookup.AddReadOnly(builder);
			EntityQuery query = builder.Build(componentSystem);
			return query;
		}
		/// <summary>
		/// Holds exactly the ten values that ReadFromDisplayClass and WriteToDisplayClass copy in
		/// each direction, so both must change together; Auto layout lets the runtime order the
		/// fields.
		/// </summary>
		[CompilerGenerated]
		[StructLayout(LayoutKind.Auto)]
		private struct DisplayClass
		{
			public Entity entity;
			public ComponentDataFromEntity<ECInteractionControllerSimple> cfeInteractionController;
			public CFESearchInteraction cfeSearchInteraction;
			public ComponentDataFromEntity<ECCharacterAttributes> cfeAttributes;
			public ComponentDataFromEntity<ECRoomOccupant> cfeOccupant;
			public ESDebugCharacterInteractionScores hostSystem;
			public uint commonSeed;
			public CanUseRoomData canUseRoom;
			public ActivitySelectionConfigData activitySelectionConfigData;
			public int empty_hash;
		}
		private partial struct DebugInteractionScoresJob : IJobChunk
		{
			public Entity entity;
			public ComponentDataFromEntity<ECInteractionControllerSimple> cfeInteractionController;
			public CFESearchInteraction cfeSearchInteraction;
			public ComponentDataFromEntity<ECCharacterAttributes> cfeAttributes;
			public ComponentDataFromEntity<ECRoomOccupant> cfeOccupant;
			public ESDebugCharacterInteractionScores hostSystem;
			public uint commonSeed;
			public CanUseRoomData canUseRoom;
			public ActivitySelectionConfigData activitySelectionConfigData;
			public int empty_hash;
			/// <summary>
			/// Assigned read-only in ScheduleTimeInitialize; IterateEntities uses it to turn the
			/// chunk into an entity array.
			/// </summary>
			[ReadOnly]
			private ComponentDataFromEntity<ECFloorArea> _ComponentDataFromEntity_ECFloorArea_0;
			private LambdaParameterValueProviders _lambdaParameterValueProviders;
			/// <summary>
			/// The attribute permits a raw pointer field inside the job struct.
			/// </summary>
			[NativeDisableUnsafePtrRestriction]
			private unsafe LambdaParameterValueProviders.Runtimes* _runtimes;
			internal static InternalCompilerInterface.JobChunkRunWithoutJobSystemDelegate s_RunWithoutJobSystemDelegateFieldNoBurst;

			public void ReadFromDisplayClass(ref DisplayClass displayClass)
			{
				entity = displayClass.entity;
				cfeInteractionController = displayClass.cfeInteractionController;
				cfeSearchInteraction = displayClass.cfeSearchInteraction;
				cfeAttributes = displayClass.cfeAttributes;
				cfeOccupant = displayClass.cfeOccupant;
				hostSystem = displayClass.hostSystem;
				commonSeed = displayClass.commonSeed;
				canUseRoom = displayClass.canUseRoom;
				activitySelectionConfigData = displayClass.activitySelectionConfigData;
				empty_hash = displayClass.empty_hash;
			}

			public void WriteToDisplayClass(ref DisplayClass displayClass)
			{
				displayClass.entity = entity;
				displayClass.cfeInteractionController = cfeInteractionController;
				displayClass.cfeSearchInteraction = cfeSearchInteraction;
				displayClass.cfeAttributes = cfeAttributes;
				displayClass.cfeOccupant = cfeOccupant;
				displayClass.hostSystem = hostSystem;
				displayClass.commonSeed = commonSeed;
				displayClass.canUseRoom = canUseRoom;
				displayClass.activitySelectionConfigData = activitySelectionConfigData;
				displayClass.empty_hash = empty_hash;
			}

			/// <summary>
			/// The providers are set up again from hostSystem on every chunk, before per-chunk
			/// runtimes are prepared.
			/// </summary>
			public void Execute(ArchetypeChunk chunk, int chunkIndex, int firstEntityIndex)
			{
				this._lambdaParameterValueProviders.ScheduleTimeInitialize(hostSystem);
				ref ArchetypeChunk r_chunk = ref chunk;
				var runtimes = this._lambdaParameterValueProviders.PrepareToExecuteOnEntitiesInMethod(ref r_chunk, firstEntityIndex, chunkIndex);
				IterateEntities(ref r_chunk, ref runtimes);
			}

			private void IterateEntities(ref ArchetypeChunk chunk, ref LambdaParameterValueProviders.Runtimes runtimes)
			{
				// Gives one entity per chunk slot, indexed from 0 to chunk.Count - 1.
				NativeArray<Entity> nodeEntities = runtimes.runtime_nodeEntity.Dereference(_ComponentDataFromEntity_ECFloorArea_0);
				// For example, a chunk holding 3 floor areas calls the body for indices 0, 1 and
				// 2.
				int length = chunk.Count;
				for (int i = 0; i < length; ++i)
				{
					OriginalLambdaBody(nodeEntities[i]);
				}
			}

			/// <summary>
			/// The per-floor-area body of the debug scoring lambda; it keeps no scores.
			/// </summary>
			private void OriginalLambdaBody(Entity nodeEntity)
			{
			}

			public void ScheduleTimeInitialize(ESDebugCharacterInteractionScores componentSystem, ref DisplayClass displayClass)
			{
				var entityQuery = componentSystem.GetEntityQuery(new ComponentType[]
				{
					typeof(ECFloorArea),
				});
				// When no entity has ECFloorArea, both the job and displayClass are left
				// untouched.
				if (entityQuery.IsEmptyIgnoreFilter)
					return;
				ReadFromDisplayClass(ref displayClass);
				_lambdaParameterValueProviders.ScheduleTimeInitialize(componentSystem);
				_ComponentDataFromEntity_ECFloorArea_0 = componentSystem.GetComponentDataFromEntity<ECFloorArea>(true);
				entityQuery.ResetFilter();
				// Copying back keeps the caller's displayClass holding the same values as the job.
				WriteToDisplayClass(ref displayClass);
			}

			/// <summary>
			/// A static entry point that casts the untyped job pointer back to this struct and runs
			/// Execute on the iterator's chunk data.
			/// </summary>
			public static unsafe void RunWithoutJobSystem(ArchetypeChunkIterator* archetypeChunkIterator, void* jobData) => ((DebugInteractionScoresJob*) jobData)->Execute(archetypeChunkIterator->m_Data, archetypeChunkIterator->m_FirstEntityIndex, archetypeChunkIterator->m_NumEntitiesAssociatedWithComponents);

			private struct LambdaParameterValueProviders
			{
				[ReadOnly]
				private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity forParameter_nodeEntity;
				/// <summary>
				/// Binds the provider to the lambda parameter named "nodeEntity" and to the
				/// ECFloorArea component.
				/// </summary>
				public void ScheduleTimeInitialize(ESDebugCharacterInteractionScores componentSystem) => forParameter_nodeEntity = new Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity(componentSystem, "nodeEntity", typeof(ECFloorArea), false);
				public LambdaParameterValueProviders.Runtimes PrepareToExecuteOnEntitiesInMethod(ref ArchetypeChunk p0, int p1, int p2)
				{
					return new LambdaParameterValueProviders.Runtimes 
					{
						runtime_nodeEntity = forParameter_nodeEntity.PrepareToExecuteOnEntitiesInMethod(ref p0, p1, p2)
					};
				}
				/// <summary>
				/// Holds the per-chunk state produced for the nodeEntity parameter.
				/// </summary>
				public struct Runtimes
				{
					public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity.Runtime runtime_nodeEntity;
				}
			}
		}
	}
}

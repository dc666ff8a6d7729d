/*
 * Declares a Unity Entities system, pausable with the game through ISystemPauseWithGame, that
 * updates self-study assignment progress with a chunk job. The system keeps an entity query for
 * assignment entities and a profiler marker. The job carries game events, a frame delta time and
 * two next-time values, and it reads per-entity data through value providers for the entity, its
 * managed ECSelfStudyAssignmentManaged component and its ECSelfStudyAssignment component. The
 * assignment reaches the per-entity body by ref, so that body can change the stored component in
 * place.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using BELLENO.Core;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Jobs;
using Unity.Profiling;

namespace JALTETOR;

public class ESSelfStudyUpdateProgress : SystemBase, ISystemPauseWithGame
{
	private EntityQuery _assignmentQuery;

	private ProfilerMarker _profilerMarker;

	[CompilerGenerated]
	[StructLayout(LayoutKind.Auto)]
	private struct UpdateProgressCapture
	{
		public GameEvents gameEvents;

		public float deltaTime;

		public float nextTimeMedical;

		public float nextTime;
	}

	private struct UpdateProgressJob : IJobChunk
	{
		private struct LambdaParameterValueProviders
		{
			public void ScheduleTimeInitialize(ESSelfStudyUpdateProgress componentSystem)
			{
			}

			public Runtimes PrepareToExecuteOnEntitiesInMethod(ref ArchetypeChunk p0, int p1, int p2)
			{
				return default(Runtimes);
			}

			/// <summary>
			/// Per-chunk accessors for the three lambda parameters, filled for one chunk before its
			/// entities are visited.
			/// </summary>
			public struct Runtimes
			{
				public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity.Runtime runtime_entity;

				public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_ManagedComponentData<ECSelfStudyAssignmentManaged>.Runtime runtime_assignmentManaged;

				public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<ECSelfStudyAssignment>.Runtime runtime_assignment;
			}

			/// <summary>
			/// The entity provider is marked ReadOnly so the job safety system treats that access
			/// as a read and does not take write access for it.
			/// </summary>
			[ReadOnly]
			private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity forParameter_entity;

			private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_ManagedComponentData<ECSelfStudyAssignmentManaged> forParameter_assignmentManaged;

			private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<ECSelfStudyAssignment> forParameter_assignment;
		}

		/// <summary>
		/// Takes raw pointers to the chunk iterator and the job data, which matches the delegate
		/// type held in s_RunWithoutJobSystemDelegateFieldNoBurst.
		/// </summary>
		public unsafe static void RunWithoutJobSystem(ArchetypeChunkIterator* archetypeChunkIterator, void* jobData)
		{
		}

		internal void OriginalLambdaBody(Entity entity, ECSelfStudyAssignmentManaged assignmentManaged, ref ECSelfStudyAssignment assignment)
		{
		}

		public void ReadFromDisplayClass(ref UpdateProgressCapture displayClass)
		{
		}

		public void WriteToDisplayClass(ref UpdateProgressCapture displayClass)
		{
		}

		public void Execute(ArchetypeChunk chunk, int chunkIndex, int firstEntityIndex)
		{
		}

		private void IterateEntities(ref ArchetypeChunk chunk, ref LambdaParameterValueProviders.Runtimes runtimes)
		{
		}

		public void ScheduleTimeInitialize(ESSelfStudyUpdateProgress componentSystem, ref UpdateProgressCapture displayClass)
		{
		}

		public GameEvents gameEvents;

		public float deltaTime;

		public float nextTime;

		public float nextTimeMedical;

		private LambdaParameterValueProviders _lambdaParameterValueProviders;

		/// <summary>
		/// Unity's job safety checks reject raw pointer fields in a job unless this attribute is
		/// present.
		/// </summary>
		[NativeDisableUnsafePtrRestriction]
		private unsafe LambdaParameterValueProviders.Runtimes* _runtimes;

		internal static InternalCompilerInterface.JobChunkRunWithoutJobSystemDelegate s_RunWithoutJobSystemDelegateFieldNoBurst;
	}

	protected override void OnUpdate()
	{
	}

	protected override void OnCreateForCompiler()
	{
	}

	public static EntityQuery GetAssignmentQuery(ComponentSystemBase componentSystem)
	{
		return default(EntityQuery);
	}
}

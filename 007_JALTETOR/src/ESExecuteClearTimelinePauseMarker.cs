/*
 * Declares a system in GooseSystemGroup built on ESExecuteTask for EDBTaskClearTimelinePauseMarker
 * elements, together with a chunk job over graph entities. BuildGraphQuery selects entities that
 * carry an ECGraph plus the control and task buffers. The job reaches each entity's inputs through
 * a set of parameter value providers. Those providers are first initialized from the owning system
 * at schedule time, and are then turned into a Runtimes value for each chunk before the entities
 * are iterated.
 */
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Jobs;
using Unity.Mathematics;
using Unity.Profiling;

#nullable disable
namespace JALTETOR;

[WorldSystemHash(4874214925726770973 /*0x4399C68B83C2ED9D*/)]
[UpdateInGroup(typeof (GooseSystemGroup))]
public class ESExecuteClearTimelinePauseMarker : ESExecuteTask<EDBTaskClearTimelinePauseMarker>
{
  private EntityQuery graphQuery;
  private ProfilerMarker executeMarker;

  protected override void UpdateAll()
  {
  }

  private static void Start(
    Entity graphEntity,
    [In] ref EDBTaskClearTimelinePauseMarker task,
    ref EDBControlTask control)
  {
  }

  protected override void OnCreateForCompiler()
  {
  }

  /// <summary>
  /// Matches only entities that have ECGraph and both the EDBControlTask and
  /// EDBTaskClearTimelinePauseMarker buffers, with write access requested on the two buffers. The
  /// builder uses Allocator.Temp, so it is short-lived; Build turns it into a query bound to the
  /// given system.
  /// </summary>
  public static EntityQuery BuildGraphQuery(ComponentSystemBase componentSystem) => new EntityQueryBuilder(Allocator.Temp).WithAll<ECGraph>().WithAllRW<EDBControlTask, EDBTaskClearTimelinePauseMarker>().Build(componentSystem);

  /// <summary>
  /// Chunk job that reads a graph entity, its graph and both buffers through the providers below
  /// rather than through chunk accessors of its own.
  /// </summary>
  private struct ClearTimelinePauseMarkerJob : IJobChunk
  {
    private ESExecuteClearTimelinePauseMarker.ClearTimelinePauseMarkerJob.LambdaParameterValueProviders _lambdaParameterValueProviders;
    /// <summary>
    /// This attribute lets the job keep a raw pointer to the per-chunk Runtimes, which the job
    /// safety checks would otherwise reject.
    /// </summary>
    [NativeDisableUnsafePtrRestriction]
    private unsafe ESExecuteClearTimelinePauseMarker.ClearTimelinePauseMarkerJob.LambdaParameterValueProviders.Runtimes* _runtimes;

    /// <summary>
    /// Static, so one delegate of this shape is shared by every instance of the job.
    /// </summary>
    internal static InternalCompilerInterface.JobChunkRunWithoutJobSystemDelegate s_RunWithoutJobSystemDelegateFieldNoBurst;

    /// <summary>
    /// Takes one graph entity with its ECGraph and both buffers; tasks comes in as an [In] ref and
    /// so cannot be written, matching its ReadOnly provider.
    /// </summary>
    internal void OriginalLambdaBody(
      Entity graphEntity,
      ref ECGraph graph,
      ref DynamicBuffer<EDBControlTask> taskControls,
      [In] ref DynamicBuffer<EDBTaskClearTimelinePauseMarker> tasks)
    {
    }

    public void Execute(ArchetypeChunk chunk, int chunkIndex, int firstEntityIndex)
    {
    }

    private void IterateEntities(
      ref ArchetypeChunk chunk,
      ref ESExecuteClearTimelinePauseMarker.ClearTimelinePauseMarkerJob.LambdaParameterValueProviders.Runtimes runtimes)
    {
    }

    /// <summary>
    /// Call this before scheduling: it passes the owning system on to every value provider so that
    /// each can initialize itself from it.
    /// </summary>
    public void ScheduleTimeInitialize(ESExecuteClearTimelinePauseMarker componentSystem)
    {
      this._lambdaParameterValueProviders.ScheduleTimeInitialize(componentSystem);
    }

    public static unsafe void RunWithoutJobSystem(
      ArchetypeChunkIterator* archetypeChunkIterator,
      void* jobData)
    {
    }

    private struct LambdaParameterValueProviders
    {
      /// <summary>
      /// The entity and tasks providers are read-only, while the graph and taskControls providers
      /// allow writes.
      /// </summary>
      [ReadOnly]
      private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity forParameter_graphEntity;
      private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<ECGraph> forParameter_graph;
      private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBControlTask> forParameter_taskControls;
      [ReadOnly]
      private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBTaskClearTimelinePauseMarker> forParameter_tasks;

      public void ScheduleTimeInitialize(ESExecuteClearTimelinePauseMarker componentSystem)
      {
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public ESExecuteClearTimelinePauseMarker.ClearTimelinePauseMarkerJob.LambdaParameterValueProviders.Runtimes PrepareToExecuteOnEntitiesInMethod(
        ref ArchetypeChunk p0,
        int p1,
        int p2)
      {
        return default(ESExecuteClearTimelinePauseMarker.ClearTimelinePauseMarkerJob.LambdaParameterValueProviders.Runtimes);
      }

      /// <summary>
      /// Per-chunk counterparts of the four providers, one for each body parameter and in the same
      /// order.
      /// </summary>
      public struct Runtimes
      {
        public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity.Runtime runtime_graphEntity;
        public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<ECGraph>.Runtime runtime_graph;
        public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBControlTask>.Runtime runtime_taskControls;
        public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBTaskClearTimelinePauseMarker>.Runtime runtime_tasks;
      }
    }
  }
}

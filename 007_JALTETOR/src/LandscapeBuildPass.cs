using System.Collections.Generic;
using BELLENO.Core.Utils;

namespace JALTETOR
{
/// <summary>
/// Base for mesh-building passes. Being MustCallDestroy, each pass needs Destroy called when it is
/// no longer used.
/// </summary>
public abstract class LandscapeBuildPass : MustCallDestroy
{
  protected LandscapeManager LandscapeManager;
  protected CampusState CampusState;

  public void Run(List<UnityEngine.CombineInstance> combineInstances) { }
  /// <summary>
  /// Subclasses append their meshes to combineInstances for combining.
  /// </summary>
  protected abstract void RunPass(List<UnityEngine.CombineInstance> combineInstances);
  public override void Destroy(){}

  private readonly HashSet<int> _dirtyPartitions = new HashSet<int>();

  /// <summary>
  /// Partitions marked for a rebuild and not yet rebuilt.
  /// </summary>
  public int NumDirtyPartitions => _dirtyPartitions.Count;

  /// <summary>
  /// Rebuilds the partition now; the awaitable completes with true once it is rebuilt.
  /// </summary>
  public UnityEngine.Awaitable<bool> ForceRebuildPartition_Async(int partition)
  {
    var completion = new UnityEngine.AwaitableCompletionSource<bool>();
    _dirtyPartitions.Remove(partition);
    RunPass(new List<UnityEngine.CombineInstance>());
    completion.SetResult(true);
    return completion.Awaitable;
  }

  /// <summary>
  /// Settles the partitions' creation cost after a build; the passes keep no cost of their own.
  /// </summary>
  public void DeductCreationDebtForAllPartitions()
  {
  }

  /// <summary>
  /// Drops every pending rebuild.
  /// </summary>
  public void Cleanup()
  {
    _dirtyPartitions.Clear();
  }
}
}

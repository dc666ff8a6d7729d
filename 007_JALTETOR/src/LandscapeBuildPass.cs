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
}
}

/*
 * Build pass for plot boundaries, switched by a static flag, that keeps addressable load handles
 * and their meshes for straight, cross and corner plot pieces.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
public class LandscapeBuildPassBoundary : LandscapeBuildPass
{
  /// <summary>
  /// Static, so one value is shared by every boundary pass.
  /// </summary>
  public static bool Enabled;
  private AsyncOperationHandle<Mesh> _plotStraightMeshAsyncOperationHandle;
  private AsyncOperationHandle<Mesh> _plotCrossMeshAsyncOperationHandle;
  private AsyncOperationHandle<Mesh> _plotCornerMeshAsyncOperationHandle;

  private Mesh PlotStraightMesh;
  private Mesh PlotCrossMesh;
  private Mesh PlotCornerMesh;

  protected override void RunPass(List<UnityEngine.CombineInstance> combineInstances) { }
  public override void Destroy() { }
  private void RebuildBoundaryAttributes(FloorAreaPlotInstance floorArea, Landscape landscape) { }
  private void Rebuild(FloorAreaPlotInstance floorArea, Landscape landscape, List<UnityEngine.CombineInstance> combineInstances) { }
  /// <summary>
  /// Fills four corner flags and a neighbour count for the tile at x,y in a width by height grid of
  /// bools.
  /// </summary>
  private void GetEdgePieceData(bool[,] tileArray, int x, int y, int width, int height,
    out bool bl, out bool br, out bool tl, out bool tr, out int numValidNeighbours) { bl = br = tl = tr = false; numValidNeighbours = 0; }
}
}

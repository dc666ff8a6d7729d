/*
 * Stores, as a serialized asset with an ID, a minimum and maximum texture index for each of seven
 * blend piece shapes: inner corner, outer corner, end, rounded end, single edge, parallel edge and
 * island. It has one getter per shape that takes an int r and returns an int.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.ResourceProviders;

namespace JALTETOR
{
public class LandscapeBlendProfile : ScriptableObjectWithID
{
  /// <summary>
  /// Each Min and Max pair is set in the inspector and belongs to the getter of the same shape
  /// below.
  /// </summary>
  [SerializeField]
  private int InnerCornerTextureMinIndex;
  [SerializeField]
  private int InnerCornerTextureMaxIndex;
  [SerializeField]
  private int OuterCornerTextureMinIndex;
  [SerializeField]
  private int OuterCornerTextureMaxIndex;
  [SerializeField]
  private int EndTextureMinIndex;
  [SerializeField]
  private int EndTextureMaxIndex;
  [SerializeField]
  private int EndRoundedTextureMinIndex;
  [SerializeField]
  private int EndRoundedTextureMaxIndex;
  [SerializeField]
  private int SingleEdgeTextureMinIndex;
  [SerializeField]
  private int SingleEdgeTextureMaxIndex;
  [SerializeField]
  private int ParallelEdgeTextureMinIndex;
  [SerializeField]
  private int ParallelEdgeTextureMaxIndex;
  [SerializeField]
  private int IslandTextureMinIndex;
  [SerializeField]
  private int IslandTextureMaxIndex;

  public int GetInnerCorner(int r) { return 0; }
  public int GetOuterCorner(int r) { return 0; }
  public int GetEnd(int r) { return 0; }
  public int GetEndRounded(int r) { return 0; }
  public int GetSingleEdge(int r) { return 0; }
  public int GetParallelEdge(int r) { return 0; }
  public int GetIsland(int r) { return 0; }
}
}

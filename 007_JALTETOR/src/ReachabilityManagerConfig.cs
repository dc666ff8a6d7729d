/*
 * Serialized asset holding the limits and distances for reachability work: per-instance and
 * per-frame caps on CanReach calls, a cap on how many invalid items to display, nav link distances
 * inside and outside walls, and a nav mesh polygon threshold. Each setting is exposed only through
 * a read-only property, so the values can change only through the asset's serialized data.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
  public class ReachabilityManagerConfig: ScriptableObjectWithID
  {
    public int MaxNumCanReachCallsPerInstance
    {
      get
      {
        return this._maxNumCanReachCallsPerInstance;
      }
    }

    public int MaxNumCanReachCallsPerFrame
    {
      get
      {
        return this._maxNumCanReachCallsPerFrame;
      }
    }

    public int MaxNumInvalidDisplayItems
    {
      get
      {
        return this._maxNumInvalidDisplayItems;
      }
    }

    public float NavLinkInsideWallDistance
    {
      get
      {
        return this._navLinkInsideWallDistance;
      }
    }

    public float NavLinkOutsideWallDistanceBuilding
    {
      get
      {
        return this._navLinkOutsideWallDistanceBuilding;
      }
    }

    public float NavLinkOutsideWallDistanceRoom
    {
      get
      {
        return this._navLinkOutsideWallDistanceRoom;
      }
    }

    public int ThresholdNumNavMeshPolys
    {
      get
      {
        return this._thresholdNumNavMeshPolys;
      }
    }

    [SerializeField]
    private int _maxNumCanReachCallsPerInstance;
    [SerializeField]
    private int _maxNumCanReachCallsPerFrame;
    [SerializeField]
    private int _maxNumInvalidDisplayItems;
    [SerializeField]
    private float _navLinkInsideWallDistance;
    [SerializeField]
    private float _navLinkOutsideWallDistanceBuilding;
    [SerializeField]
    private float _navLinkOutsideWallDistanceRoom;
    [SerializeField]
    private int _thresholdNumNavMeshPolys;

    /// <summary>
    /// These constants are separate from the serialized fields, which have no initialiser; the
    /// properties return whatever the asset stores, not these values.
    /// </summary>
    public const int cDefaultMaxNumCanReachCallsPerInstance = 0;
    public const int cDefaultMaxNumCanReachCallsPerFrame = 100;
    public const int cDefaultMaxNumInvalidDisplayItems = 5;
    public const float cDefaultNavLinkInsideWallDistance = 1f;
    public const float cDefaultNavLinkOutsideWallDistanceBuilding = 2f;
    public const float cDefaultNavLinkOutsideWallDistanceRoom = 1f;
    public const int cDefaultThresholdNumNavMeshPolys = 0;
  }
}

using UnityEngine;

namespace JALTETOR
{
  public static partial class ReachabilityUtils
  {
    /// <summary>
    /// The link's point outside the building: the jump
    /// point itself.
    /// </summary>
    public static Vector3 GetOffMeshLinkPointOutOfBuilding(Vector3 point) => point;

    /// <summary>
    /// The link's point where pedestrians reach it; the point itself, as above.
    /// </summary>
    public static Vector3 GetOffMeshLinkPointPedestrian(Vector3 point) => point;

    /// <summary>
    /// Makes the transform's object a point of interest for the reference, owner and transport type.
    /// </summary>
    public static void TPSetupPerRefInitPointBase(this Transform transform, PointOfInterestRef pRef, ITransportAreaInstanceOwner owner, TransportAreaInstanceType type)
    {
      var pointOfInterest = transform.gameObject.AddComponent<ReachabilityPointOfInterest>();
      pointOfInterest._ref = pRef;
      pointOfInterest._owner = owner;
      pointOfInterest._transportType = type;
    }
  }
}

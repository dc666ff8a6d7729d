/*
 * Departure on foot toward the definition's Destination; it is always available and does no
 * per-character work when departure begins.
 */
using Unity.Entities;
using UnityEngine;

namespace JALTETOR;

public class DepartureMethodDefinition_OnFoot : DepartureMethodDefinition
{
  public override DepartureMethod Create(Entity entity)
  {
      DepartureMethod_OnFoot create = new DepartureMethod_OnFoot();
      return create;
  }
}

public class DepartureMethod_OnFoot : FallbackDepartureMethod
{
  public override void ReadyToDepart(CharacterInstance departingCharacter)
  {
  }

  public override void Update()
  {
      // Each update drops characters whose entity no longer exists from both sets.
      _departing.RemoveWhere(c => !BELLENO.Core.Entities.EntityManager.Exists(c.SerializedGameObject.Entity));
      _characters.RemoveWhere(c => !BELLENO.Core.Entities.EntityManager.Exists(c.SerializedGameObject.Entity));
  }

  public override Vector3 Position() => Definition.Destination;

  /// <summary>
  /// Subtracts (0, y, 0) from (x, 0, z) and returns the y of the normalized result: destination (3,
  /// 0, 4) gives 0, and (0, 1, 0) gives -1.
  /// </summary>
  public override float Rotation()
  {
    float y = Definition.Destination.y;
    Vector3 destination = Definition.Destination;
    double x = destination.x;
    destination = Definition.Destination;
    double z = destination.z;
    Vector3 vector3_1 = new Vector3(0.0f, y, 0.0f);
    Vector3 vector3_2 = new Vector3((float) x, 0.0f, (float) z);

    return (vector3_2 - vector3_1).normalized.y;
  }

  public override bool IsAvailable()
  {
    return true;
  }
}

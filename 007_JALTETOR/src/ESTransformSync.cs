/*
 * Each late-simulation frame copies every GameObject Transform's world position and yaw into its
 * entity's ECTransform, on the main thread without Burst since Transform is managed.
 */
using Unity.Entities;
using UnityEngine;
using BELLENO.Core;

#nullable disable
namespace JALTETOR
{
  [UpdateInGroup(typeof (LateSimulationSystemGroup))]
  public partial class ESTransformSync : SystemBase
  {
    protected override void OnUpdate()
    {
      this.Entities.WithoutBurst().ForEach((Transform goTransform, ref ECTransform transform) =>
      {
        transform.Position = goTransform.position;
        transform.RotationY = goTransform.rotation.eulerAngles.y;
      }).Run();
    }
  }
}

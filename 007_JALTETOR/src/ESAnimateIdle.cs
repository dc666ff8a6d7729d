/*
 * Walks idle-flair entities that have a nav path, then those with a managed entity reference, on
 * the main thread without Burst, after the begin-simulation command buffer system.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;
using Unity.Entities;

namespace JALTETOR
{
  [UpdateAfter(typeof(BeginSimulationEntityCommandBufferSystem))]
  public class ESAnimateIdle :
    SystemBase,
    ISystemPauseWithGame,
    ISystemPostLoad
  {
    private int _updateFrameCount;
    private int _nextUpdateFrame;
    private float _lastUpdateTime;

    protected override void OnUpdate()
    {
      Entities.ForEach((Entity entity, ref ECIdleFlair idle, in ECNavPath navPath) =>
        {
        }).WithoutBurst().Run();

      Entities.ForEach((ref ECIdleFlair flair, in ECManagedEntityRef itemRef) =>
        {
        }).WithoutBurst().Run();
    }

    /// <summary>
    /// Integer Range excludes its upper bound, so this frame falls between 0 and 29.
    /// </summary>
    public void OnPostLoad() =>
      this._nextUpdateFrame = UnityEngine.Random.Range(0, 30);

    protected override void OnStartRunning()
    {
      this._updateFrameCount = this._updateFrameCount + 1;
      this._lastUpdateTime = UnityEngine.Time.time;
    }
  }
}

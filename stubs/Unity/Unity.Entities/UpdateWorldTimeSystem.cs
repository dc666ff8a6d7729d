// Stand-in for Unity.Entities' UpdateWorldTimeSystem, not the real one: only the members this project calls.
using Unity.Core;

namespace Unity.Entities
{
    /// <summary>At the start of each world update, gives the world the engine's frame time.</summary>
    [UpdateInGroup(typeof(InitializationSystemGroup), OrderFirst = true)]
    public class UpdateWorldTimeSystem : SystemBase
    {
        protected override void OnUpdate() => World.SetTime(new TimeData(UnityEngine.Time.timeAsDouble, UnityEngine.Time.deltaTime));
    }
}

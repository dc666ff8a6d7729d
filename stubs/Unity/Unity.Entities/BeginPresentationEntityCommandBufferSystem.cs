// Stand-in for Unity.Entities' BeginPresentationEntityCommandBufferSystem, not the real one: only the members this project calls.
namespace Unity.Entities
{
    [UpdateInGroup(typeof(PresentationSystemGroup), OrderFirst = true)]
    public class BeginPresentationEntityCommandBufferSystem : EntityCommandBufferSystem
    {
    }
}

// Stand-in for Unity.Entities' PresentationSystemGroup, not the real one: only the members this project calls.
namespace Unity.Entities
{
    public class PresentationSystemGroup : ComponentSystemGroup
    {
    }
}

// Stand-in for Unity.Entities' EntityTypeHandle, not the real one: only the members this project calls.
namespace Unity.Entities
{
    public struct EntityTypeHandle
    {
        public void Update(SystemBase system)
        {
        }
    }
}

// Stand-in for Unity.Entities' InternalEntityQueryEnumerator, not the real one: only the members this project calls.
namespace Unity.Entities.Internal
{
    public struct InternalEntityQueryEnumerator
    {
    }
}

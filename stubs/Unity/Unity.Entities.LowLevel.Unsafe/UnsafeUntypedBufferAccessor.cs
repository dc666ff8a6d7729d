// Stand-in for Unity.Entities' UnsafeUntypedBufferAccessor, not the real one: only the members this project calls.
namespace Unity.Entities.LowLevel.Unsafe
{
    public struct UnsafeUntypedBufferAccessor
    {
    }
}

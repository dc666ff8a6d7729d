// Stand-in for Unity.Collections' Allocator, not the real one: only the members this project calls.
namespace Unity.Collections
{
    public enum Allocator
    {
        Invalid = 0,
        None = 1,
        Temp = 2,
        TempJob = 3,
        Persistent = 4,
        AudioKernel = 5,
    }
}

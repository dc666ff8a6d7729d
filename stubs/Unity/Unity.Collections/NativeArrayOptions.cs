// Stand-in for Unity.Collections' NativeArrayOptions, not the real one: only the members this project calls.
namespace Unity.Collections
{
    public enum NativeArrayOptions
    {
        UninitializedMemory = 0,
        ClearMemory = 1,
    }
}

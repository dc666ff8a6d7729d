// Stand-in for Unity.Jobs' JobsUtility, not the real one: only the members this project calls.
namespace Unity.Jobs.LowLevel.Unsafe
{
    public static class JobsUtility
    {
    }
}

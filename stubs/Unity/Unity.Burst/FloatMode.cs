// Stand-in for Unity.Burst's FloatMode, not the real one: only the members this project calls.
namespace Unity.Burst
{
    public enum FloatMode
    {
        Default = 0,
        Strict = 1,
        Deterministic = 2,
        Fast = 3,
    }
}

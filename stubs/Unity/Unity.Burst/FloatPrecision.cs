// Stand-in for Unity.Burst's FloatPrecision, not the real one: only the members this project calls.
namespace Unity.Burst
{
    public enum FloatPrecision
    {
        Standard = 0,
        High = 1,
        Medium = 2,
        Low = 3,
    }
}

// Stand-in for Unity.Burst's Hint, not the real one: only the members this project calls.
namespace Unity.Burst.CompilerServices
{
    public static class Hint
    {
        public static bool Likely(bool condition) => condition;

        public static bool Unlikely(bool condition) => condition;
    }
}

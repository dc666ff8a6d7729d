// Stand-in for Unity.Burst's v128, not the real one: only the members this project calls.
namespace Unity.Burst.Intrinsics
{
    public struct v128
    {
        public ulong ULong0;
        public ulong ULong1;
    }
}

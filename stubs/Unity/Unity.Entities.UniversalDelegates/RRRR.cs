// Stand-in for Unity.Entities' universal delegate RRRR, not the real one: only the members this project calls.
namespace Unity.Entities.UniversalDelegates
{
    public delegate void RRRR<T0, T1, T2, T3>(ref T0 t0, ref T1 t1, ref T2 t2, ref T3 t3);
}

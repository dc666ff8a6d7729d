// Stand-in for Unity.Entities' universal delegate RRR, not the real one: only the members this project calls.
namespace Unity.Entities.UniversalDelegates
{
    public delegate void RRR<T0, T1, T2>(ref T0 t0, ref T1 t1, ref T2 t2);
}

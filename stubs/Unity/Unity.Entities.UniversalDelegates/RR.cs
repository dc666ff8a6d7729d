// Stand-in for Unity.Entities' universal delegate RR, not the real one: only the members this project calls.
namespace Unity.Entities.UniversalDelegates
{
    public delegate void RR<T0, T1>(ref T0 t0, ref T1 t1);
}

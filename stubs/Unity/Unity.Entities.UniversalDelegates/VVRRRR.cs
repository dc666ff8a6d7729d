// Stand-in for Unity.Entities' universal delegate VVRRRR, not the real one: only the members this project calls.
namespace Unity.Entities.UniversalDelegates
{
    public delegate void VVRRRR<T0, T1, T2, T3, T4, T5>(T0 t0, T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);
}

// Stand-in for Unity.Entities' universal delegate VVR, not the real one: only the members this project calls.
namespace Unity.Entities.UniversalDelegates
{
    public delegate void VVR<T0, T1, T2>(T0 t0, T1 t1, ref T2 t2);
}

// Stand-in for Unity.Entities' universal delegate VRV, not the real one: only the members this project calls.
namespace Unity.Entities.UniversalDelegates
{
    public delegate void VRV<T0, T1, T2>(T0 t0, ref T1 t1, T2 t2);
}

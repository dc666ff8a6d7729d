// Stand-in for Unity.Entities' universal delegate VR, not the real one: only the members this project calls.
namespace Unity.Entities.UniversalDelegates
{
    public delegate void VR<T0, T1>(T0 t0, ref T1 t1);
}

// Stand-in for Unity.Entities' universal delegate V, not the real one: only the members this project calls.
namespace Unity.Entities.UniversalDelegates
{
    public delegate void V<T0>(T0 t0);
}

// Stand-in for Unity.Entities' universal delegate R, not the real one: only the members this project calls.
namespace Unity.Entities.UniversalDelegates
{
    public delegate void R<T0>(ref T0 t0);
}

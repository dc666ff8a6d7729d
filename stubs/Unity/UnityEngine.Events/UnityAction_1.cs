// Stand-in for the Unity engine's UnityEngine.Events.UnityAction<T0>, not the real one: only the members this project calls.
namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);
}

// Stand-in for the Unity engine's UnityEngine.Events.UnityAction, not the real one: only the members this project calls.
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}

// Stand-in for the Unity engine's UnityEngine.Events.UnityEventCallState, not the real one: only the members this project calls.
namespace UnityEngine.Events
{
    /// <summary>When a persistent (Inspector-set) listener of a Unity event is called.</summary>
    public enum UnityEventCallState
    {
        Off,
        EditorAndRuntime,
        RuntimeOnly
    }
}

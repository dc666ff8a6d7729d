// Stand-in for the Unity engine's UnityEngine.SendMessageOptions, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0
    }
}

// Stand-in for the Unity engine's UnityEngine.Space, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum Space
    {
        World = 0,
        Self = 1
    }
}

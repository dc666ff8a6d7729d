// Stand-in for the Unity engine's UnityEngine.PhysicsThreadingMode, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum PhysicsThreadingMode
    {
        MultiThreaded = 1
    }
}

// Stand-in for the Unity engine's UnityEngine.Physics2D, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>2D physics settings; no 2D simulation runs.</summary>
    public static class Physics2D
    {
        public static PhysicsThreadingMode threadingMode { get; private set; }

        public static void SetThreadingMode(PhysicsThreadingMode mode) => threadingMode = mode;
    }
}

// Stand-in for the Unity engine's UnityEngine.DynamicGI, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>The engine's realtime global illumination; there is no lighting to refresh here.</summary>
    public static class DynamicGI
    {
        public static void UpdateEnvironment()
        {
        }
    }
}

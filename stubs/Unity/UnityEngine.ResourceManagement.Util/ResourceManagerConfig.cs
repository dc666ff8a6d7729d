// Stand-in for UnityEngine.ResourceManagement.Util.ResourceManagerConfig, not the real one: only the members this project calls.
namespace UnityEngine.ResourceManagement.Util
{
    /// <summary>Settings of the resource manager; the project names the namespace but calls none of them.</summary>
    public static class ResourceManagerConfig
    {
    }
}

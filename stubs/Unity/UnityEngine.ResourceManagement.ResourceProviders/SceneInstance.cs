// Stand-in for UnityEngine.ResourceManagement.ResourceProviders.SceneInstance, not the real one: only the members this project calls.
using UnityEngine.SceneManagement;

namespace UnityEngine.ResourceManagement.ResourceProviders
{
    /// <summary>A scene loaded through Addressables.</summary>
    public struct SceneInstance
    {
        public Scene Scene { get; internal set; }
    }
}

// Stand-in for the Unity engine's UnityEngine.SceneManagement.SceneUtility, not the real one: only the members this project calls.
namespace UnityEngine.SceneManagement
{
    public static class SceneUtility
    {
    }
}

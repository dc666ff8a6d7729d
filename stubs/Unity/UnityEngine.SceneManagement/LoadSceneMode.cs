// Stand-in for the Unity engine's UnityEngine.SceneManagement.LoadSceneMode, not the real one: only the members this project calls.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }
}

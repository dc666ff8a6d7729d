// Stand-in for the Unity engine's UnityEngine.SceneManagement.SceneUtility, not the real one: only the members this project calls.
namespace UnityEngine.SceneManagement
{
    public static class SceneUtility
    {
        /// <summary>The scene's index in the build's list; the player stand-in is built with no scene files, so -1.</summary>
        public static int GetBuildIndexByScenePath(string scenePath) => -1;
    }
}

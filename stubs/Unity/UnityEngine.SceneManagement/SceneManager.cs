// Stand-in for the Unity engine's UnityEngine.SceneManagement.SceneManager, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    /// <summary>Keeps the names of the loaded scenes; loading makes an empty scene of that name.</summary>
    public static class SceneManager
    {
        private static readonly Dictionary<int, string> s_Loaded = new Dictionary<int, string> { { 1, "Main" } };
        private static int s_NextHandle = 2;
        private static int s_Active = 1;

        public static event UnityEngine.Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;
        public static event Action<Scene, Scene> activeSceneChanged;

        public static int sceneCount => s_Loaded.Count;

        internal static string NameOf(int handle) => s_Loaded.TryGetValue(handle, out string name) ? name : null;
        internal static bool IsLoaded(int handle) => s_Loaded.ContainsKey(handle);

        public static Scene GetActiveScene() => new Scene(s_Active);

        public static Scene GetSceneAt(int index)
        {
            int i = 0;
            foreach (int handle in s_Loaded.Keys)
            {
                if (i++ == index) return new Scene(handle);
            }
            return new Scene(0);
        }

        public static Scene GetSceneByName(string name)
        {
            foreach (KeyValuePair<int, string> pair in s_Loaded)
            {
                if (pair.Value == name) return new Scene(pair.Key);
            }
            return new Scene(0);
        }

        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (int handle in new List<int>(s_Loaded.Keys)) Unload(handle);
            }
            int newHandle = s_NextHandle++;
            s_Loaded[newHandle] = sceneName;
            if (mode == LoadSceneMode.Single || s_Loaded.Count == 1)
            {
                Scene previous = GetActiveScene();
                s_Active = newHandle;
                activeSceneChanged?.Invoke(previous, new Scene(newHandle));
            }
            Time.timeSinceLevelLoad = 0f;
            sceneLoaded?.Invoke(new Scene(newHandle), mode);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            // The scene is loaded and the events are raised before this returns. Unity loads
            // asynchronously over later frames.
            LoadScene(sceneName, mode);
            SceneOperation operation = new SceneOperation();
            operation.Finish();
            return operation;
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName) => UnloadSceneAsync(GetSceneByName(sceneName));

        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            if (!s_Loaded.ContainsKey(scene.m_Handle)) return null;
            Unload(scene.m_Handle);
            SceneOperation operation = new SceneOperation();
            operation.Finish();
            return operation;
        }

        private static void Unload(int handle)
        {
            Scene scene = new Scene(handle);
            foreach (GameObject root in scene.GetRootGameObjects())
            {
                if (!root.m_DontDestroyOnLoad) Object.DestroyNow(root);
            }
            s_Loaded.Remove(handle);
            sceneUnloaded?.Invoke(scene);
        }

        private sealed class SceneOperation : AsyncOperation
        {
            internal void Finish() => Complete();
        }
    }
}

using System.Collections;
using UnityEngine.AddressableAssets;
using UnityEngine.SceneManagement;

namespace JALTETOR
{
    /// <summary>
    /// Loads level scenes through Addressables.
    /// </summary>
    public class AddressableAssetSystem : BELLENO.Core.IGameSystem
    {
        public IEnumerator LoadLevel(string sceneName, LoadSceneMode loadMode)
        {
            // Yields the load handle, so the caller's coroutine resumes once the scene has loaded.
            yield return Addressables.LoadSceneAsync(sceneName, loadMode);
        }

        public void Destroy()
        {
        }
    }
}

using System.Collections;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace BELLENO.Core
{
    /// <summary>
    /// One mode of the game (front end, career, sandbox...), made from its GameModeConfig and run by
    /// App: initialised, loaded, then updated each frame until it is shut down.
    /// </summary>
    public class GameMode : MonoBehaviour
    {
        /// <summary>
        /// The loading screen shown while this mode loads, if set.
        /// </summary>
        public AssetReference LoadingScreenAssetRef;
        public GameObject CachedLoadingScreenPrefab;
        public AsyncOperationHandle<GameObject> CachedLoadingScreenHandle;

        public GameModeConfig GameModeConfig { get; private set; }
        public bool IsRunning { get; private set; }
        public bool IsShutdown { get; private set; }
        public virtual bool IsLoading { get; protected set; }
        public virtual bool IsOnlineEnabled => false;
        public virtual bool IsLeaderboardsEnabled => false;

        /// <summary>
        /// Raised when the app has made the config of the next game mode, before its mode is
        /// instantiated.
        /// </summary>
        public static event System.Action<GameModeConfig> Created;

        public static void NotifyCreated(GameModeConfig config)
        {
            Created?.Invoke(config);
        }

        public void Init(GameModeConfig config, bool appDestroyed)
        {
            GameModeConfig = config;
            IsShutdown = appDestroyed;
        }

        public virtual IEnumerator OnCreated()
        {
            yield break;
        }

        public virtual IEnumerator Load()
        {
            yield break;
        }

        /// <summary>
        /// Waits while the mode is still loading, then marks it running.
        /// </summary>
        public IEnumerator WaitForRun()
        {
            while (IsLoading)
                yield return null;
            IsRunning = true;
        }

        public void Shutdown()
        {
            IsRunning = false;
            IsShutdown = true;
            OnDestroy();
        }

        public virtual void OnUpdate()
        {
        }

        public virtual void OnLateUpdate()
        {
        }

        public virtual void OnFixedUpdate()
        {
        }

        public virtual void OnRender()
        {
        }

        public virtual void OnDestroy()
        {
        }

        public virtual void SetSuperPaused(bool paused)
        {
        }
    }
}

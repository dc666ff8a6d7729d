using System.Collections;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace BELLENO.Core
{
    public abstract class LoadingScreen : MonoBehaviour
    {
        public enum EState
        {
            Hidden,
            Showing,
            Loading,
            Idle,
            Hiding
        }

        /// <summary>
        /// Starts Hidden; only subclasses can change the state.
        /// </summary>
        public EState CurrentState { get; protected set; } = EState.Hidden;

        protected LoadingScreenConfig _loadingScreenConfig;

        public abstract void ForceHide();

        public abstract void Hide();

        /// <summary>
        /// Callers may omit gameModeConfig; it then arrives as null.
        /// </summary>
        public abstract IEnumerator Show([Optional] GameModeConfig gameModeConfig);

        public abstract void OnLoadStarted();

        public abstract void OnLoadComplete();

        public abstract void OnShowComplete();

        public abstract void OnHideComplete();

        /// <summary>
        /// The base version performs no setup and yields nothing.
        /// </summary>
        public virtual IEnumerator Setup(LoadingScreenConfig loadingScreenConfig)
        {
            return null;
        }
    }
}

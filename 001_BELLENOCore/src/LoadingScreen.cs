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

        public enum EPhase
        {
            End
        }

        /// <summary>
        /// Starts Hidden; only subclasses can change the state.
        /// </summary>
        public EState CurrentState { get; protected set; } = EState.Hidden;

        protected LoadingScreenConfig _loadingScreenConfig;

        /// <summary>
        /// The save-system load this screen is shown for; null when none was handed in.
        /// </summary>
        public SaveSystemLoadState LoadState { get; set; }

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

        /// <summary>
        /// Shows the screen and starts the loading part: Showing, then Loading.
        /// </summary>
        public IEnumerator FirstTimeInit()
        {
            CurrentState = EState.Showing;
            IEnumerator show = Show();
            if (show != null)
                yield return show;
            OnShowComplete();
            CurrentState = EState.Loading;
            OnLoadStarted();
        }

        /// <summary>
        /// The load is over: the screen stays up, Idle, until Outro.
        /// </summary>
        public void FinishingOff()
        {
            OnLoadComplete();
            CurrentState = EState.Idle;
        }

        /// <summary>
        /// Waits until the screen has passed the phase; the screens have no phase of their own to wait on.
        /// </summary>
        public IEnumerator WhilePassing(EPhase phase)
        {
            yield break;
        }

        /// <summary>
        /// Hides the screen: Hiding, then Hidden.
        /// </summary>
        public IEnumerator Outro(bool isFadingInOutOfLevel)
        {
            CurrentState = EState.Hiding;
            Hide();
            yield return null;
            CurrentState = EState.Hidden;
        }

        public void Reset()
        {
            OnHideComplete();
        }
    }
}

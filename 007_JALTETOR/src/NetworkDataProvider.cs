using System;
using System.Collections;

namespace JALTETOR
{
    /// <summary>
    /// The online account service, reached through the OnlineManager's GalmeVo manager.
    /// </summary>
    public static class NetworkDataProvider
    {
        /// <summary>
        /// Signs in with the saved sign-in, unless signed in already or a sign-in is under way, and
        /// calls back when it is done, whether or not it succeeded
        /// (InstanceFinder.NetworkInfoProvider.HasAccessToken tells which).
        /// </summary>
        public static void Login(Action onLoggedIn)
        {
            OnlineManager onlineManager = GameApp.Instance?.OnlineManager;
            GalmeVoManager galmeVo = onlineManager?.GalmeVo;
            if (galmeVo == null || onlineManager.BehaviourToRunCoroutinesOn == null)
            {
                onLoggedIn?.Invoke();
                return;
            }
            onlineManager.BehaviourToRunCoroutinesOn.StartCoroutine(LoginCoroutine(galmeVo, onLoggedIn));
        }

        private static IEnumerator LoginCoroutine(GalmeVoManager galmeVo, Action onLoggedIn)
        {
            if (galmeVo.state != GalmeVoManager.State.Online)
            {
                galmeVo.TryAutoLogin();
            }
            while (galmeVo.IsBusy)
            {
                yield return null;
            }
            onLoggedIn?.Invoke();
        }
    }
}

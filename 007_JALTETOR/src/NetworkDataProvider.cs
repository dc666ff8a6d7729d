using System;
using System.Collections;

namespace JALTETOR
{
    /// <summary>
    /// The online account service, reached through the GalmeVo manager.
    /// </summary>
    public static class NetworkDataProvider
    {
        /// <summary>
        /// Signs in again with the credentials kept from the last sign-in, and calls onLoggedIn once
        /// that is over (at once when there are none to sign in with, or a sign-in is already running).
        /// </summary>
        public static void Login(Action onLoggedIn)
        {
            if (!GalmeVoManager.Instance.TryAutoLogin() || GameApp.Instance == null)
            {
                onLoggedIn?.Invoke();
                return;
            }
            GameApp.Instance.StartCoroutine(WaitForLogin(onLoggedIn));
        }

        private static IEnumerator WaitForLogin(Action onLoggedIn)
        {
            while (GalmeVoManager.Instance.IsBusy)
                yield return null;
            onLoggedIn?.Invoke();
        }
    }
}

using System;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The splash screen inside the loading screen: shown at start, hidden on the way out.
    /// </summary>
    public class AppSplashConfig : MonoBehaviour
    {
        public void Show(Action onShown)
        {
            gameObject.SetActive(true);
            onShown?.Invoke();
        }

        public void Hide(Action onHidden)
        {
            gameObject.SetActive(false);
            onHidden?.Invoke();
        }
    }
}

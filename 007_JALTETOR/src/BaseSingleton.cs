using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A component of which one runs at a time, reached through Instance once it has woken.
    /// </summary>
    public abstract class BaseSingleton<T> : MonoBehaviour where T : BaseSingleton<T>
    {
        public static T Instance { get; private set; }

        public static bool HasInstance => Instance != null;

        protected virtual void Awake()
        {
            Instance = (T)this;
        }

        protected virtual void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }
    }
}

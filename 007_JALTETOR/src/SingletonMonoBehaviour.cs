using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A MonoBehaviour of which one instance is live at a time, reached through <see cref="Instance"/>.
    /// The instance registers itself on Awake; before that, Instance looks it up in the scene.
    /// </summary>
    public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T _instance;

        /// <summary> The registered instance, or null; never searches the scene. </summary>
        public static T MonoBehaviourInstance => _instance;

        public static T Instance
        {
            get
            {
                if (_instance == null)
                    _instance = Object.FindObjectOfType<T>();
                return _instance;
            }
        }

        public static bool Exists => _instance != null;

        protected virtual void Awake()
        {
            if (_instance == null)
                _instance = this as T;
        }

        protected virtual void OnDestroy()
        {
            if (_instance == this)
                _instance = null;
        }
    }
}

using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A scene object that runs coroutines for code that is not itself a MonoBehaviour.
    /// </summary>
    public class CoroutineHelper : MonoBehaviour
    {
        private void Awake()
        {
            BELLENO.Core.Singleton.Set(this);
        }
    }
}

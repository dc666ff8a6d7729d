using System.Collections;
using UnityEngine;

namespace JALTETOR
{
    public static class MonoBehaviourExtensions
    {
        /// <summary>
        /// Stops the coroutine the handle holds (if any), then starts the routine and keeps it in the handle.
        /// </summary>
        public static Coroutine StartCoroutineAndStoreHandle(this MonoBehaviour behaviour, ref IEnumerator handle, IEnumerator routine)
        {
            if (handle != null)
                behaviour.StopCoroutine(handle);
            handle = routine;
            return behaviour.StartCoroutine(routine);
        }
    }
}

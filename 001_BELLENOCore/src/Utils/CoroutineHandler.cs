/*
 * Runs coroutines on one shared host object, so code that is not itself a MonoBehaviour can start
 * them.
 */
using System.Collections;
using UnityEngine;
using UnityGameObject = UnityEngine.GameObject;

namespace BELLENO.Core.Utils
{
    public class CoroutineHandler : MonoBehaviour
    {
        public static CoroutineHandler ActiveHandler;

        public static Coroutine ScheduleCoroutine(IEnumerator routine)
        {
            // The host is made on first use. A destroyed host also compares equal to null in
            // Unity, so a new one is made.
            if (ActiveHandler == null)
            {
                UnityGameObject taskObject = new UnityGameObject("CoroutineHandler");
                ActiveHandler = taskObject.AddComponent<CoroutineHandler>();
            }

            return ActiveHandler.StartCoroutine(routine);
        }
    }
}

using System;
using System.Collections;
using UnityEngine;
using UnityGameObject = UnityEngine.GameObject;

namespace BELLENO.Core.Utils
{
    public class CoroutineTask : MonoBehaviour
    {
        /// <summary>
        /// The task's own GameObject is destroyed after onComplete, so each CoroutineTask runs a
        /// single routine.
        /// </summary>
        public void RunCoroutine(IEnumerator routine, Action onComplete)
        {
            StartCoroutine(WrapCoroutine(routine, () =>
            {
                onComplete?.Invoke();
                UnityGameObject.Destroy(gameObject);
            }));
        }

        //This coroutine will call the action that you send once it has
        //completed. If the coroutine runs into an exception, it will
        //catch and log it, stop running and still call the action
        public IEnumerator WrapCoroutine(IEnumerator routine, Action onComplete)
        {
            bool bFinished = false;

            while (!bFinished)
            {
                try
                {
                    bFinished = !routine.MoveNext();
                }
                catch (Exception e)
                {
                    // An exception ends the routine here; onComplete still runs so
                    // RunCoroutine can clean up the object.
                    Debug.LogException(e);
                    bFinished = true;
                }

                //You can't yield a return within a try-catch! So do it here
                if (!bFinished)
                    yield return routine.Current;
            }

            onComplete();
        }
    }
}

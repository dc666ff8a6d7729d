using System;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

namespace JALTETOR
{
    /// <summary>
    /// Helpers for interface objects.
    /// </summary>
    public static class UIExtensions
    {
        /// <summary>
        /// Runs the action once the time has passed, on a runner kept on the target's object.
        /// </summary>
        public static void RunActionOverTime(RectTransform target, float seconds, Action action)
        {
            if (target == null || action == null)
                return;
            var runner = target.gameObject.GetComponent<DelayedActionRunner>() ?? target.gameObject.AddComponent<DelayedActionRunner>();
            runner.StartCoroutine(RunAfter(seconds, action));
        }

        private static IEnumerator RunAfter(float seconds, Action action)
        {
            yield return new WaitForSeconds(seconds);
            action();
        }

        /// <summary>
        /// The component of type T on the event system's selected object (null when none).
        /// </summary>
        public static T FindSelectedComponent<T>() where T : Component
        {
            var selected = EventSystem.current != null ? EventSystem.current.currentSelectedGameObject : null;
            return selected != null ? selected.GetComponentInParent<T>() : null;
        }

        /// <summary> Runs the delayed actions of RunActionOverTime. </summary>
        private class DelayedActionRunner : MonoBehaviour
        {
        }
    }
}

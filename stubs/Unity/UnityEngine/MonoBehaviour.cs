// Stand-in for the Unity engine's UnityEngine.MonoBehaviour, not the real one: only the members this project calls.
using System;
using System.Collections;

namespace UnityEngine
{
    /// <summary>The base of script components: Start/Update run from EngineLoop.Tick, as do coroutines and Invoke.</summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (m_GameObject != null && !m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return EngineLoop.StartCoroutine(this, routine);
        }

        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);

        public Coroutine StartCoroutine(string methodName, object value)
        {
            EngineLoop.SendMessageTo(this, methodName, value, out object result);
            return result is IEnumerator routine ? StartCoroutine(routine) : null;
        }

        public void StopCoroutine(IEnumerator routine) => EngineLoop.StopCoroutines(this, c => c.m_Routine == routine);
        public void StopCoroutine(Coroutine routine) => EngineLoop.StopCoroutines(this, c => c == routine);
        /// <summary>
        /// Unlike Unity, this also stops matching coroutines that were started from an IEnumerator
        /// rather than by name.
        /// </summary>
        public void StopCoroutine(string methodName) => EngineLoop.StopCoroutines(this, c => c.m_Routine.GetType().Name.Contains("<" + methodName + ">"));

        public void Invoke(string methodName, float time) => EngineLoop.AddInvoke(this, methodName, time, -1f);
        public void CancelInvoke() => EngineLoop.CancelInvoke(this, null);
        public void CancelInvoke(string methodName) => EngineLoop.CancelInvoke(this, methodName);

        public static void print(object message) => Debug.Log(message);
    }
}

// Stand-in for the Unity engine's player loop (not a Unity type: the one call a host program makes each frame), not the real one: only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The one entry point a host program calls to run the engine's frame: Tick advances Time and runs
    /// Start, FixedUpdate, Update, due Invokes, coroutines and LateUpdate on the active behaviours (the
    /// engine's own, such as Animation, get their Update too).
    /// </summary>
    public static class EngineLoop
    {
        private sealed class Invocation
        {
            public MonoBehaviour Target;
            public string Method;
            public float DueTime;
            public float RepeatRate;
        }

        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<Invocation> s_Invocations = new List<Invocation>();
        private static readonly List<KeyValuePair<Object, float>> s_PendingDestroys = new List<KeyValuePair<Object, float>>();
        private static readonly Dictionary<(Type, string, bool), MethodInfo> s_Methods = new Dictionary<(Type, string, bool), MethodInfo>();

        /// <summary>Set by Application.Quit: the host stops running frames and exits with this code.</summary>
        public static int? ExitCode { get; internal set; }

        /// <summary>Runs one frame of deltaTime seconds.</summary>
        public static void Tick(float deltaTime)
        {
            Time.Advance(deltaTime);
            List<Behaviour> behaviours = LiveBehaviours();
            foreach (Behaviour b in behaviours)
            {
                if (!(b is MonoBehaviour behaviour) || behaviour.m_Started || !behaviour.isActiveAndEnabled) continue;
                behaviour.m_Started = true;
                SendMessageTo(behaviour, "Start", out object result);
                if (result is IEnumerator routine) behaviour.StartCoroutine(routine);
            }
            // Unity runs FixedUpdate as many times per frame as there are whole fixed steps in the
            // elapsed time, which may be none. Here it runs exactly once per Tick, whatever
            // deltaTime is.
            Time.inFixedTimeStep = true;
            CallOnActive(behaviours, "FixedUpdate");
            Time.inFixedTimeStep = false;
            CallOnActive(behaviours, "Update");
            RunInvocations();
            StepCoroutines();
            CallOnActive(behaviours, "LateUpdate");
            RunPendingDestroys();
        }

        private static List<Behaviour> LiveBehaviours()
        {
            List<Behaviour> result = new List<Behaviour>();
            lock (Object.s_Live)
            {
                foreach (Object o in Object.s_Live)
                {
                    if (o is Behaviour behaviour && behaviour.m_GameObject != null) result.Add(behaviour);
                }
            }
            return result;
        }

        private static void CallOnActive(List<Behaviour> behaviours, string method)
        {
            foreach (Behaviour behaviour in behaviours)
            {
                bool started = !(behaviour is MonoBehaviour script) || script.m_Started;
                if (started && behaviour.isActiveAndEnabled) SendMessageTo(behaviour, method);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(owner, routine);
            if (coroutine.Step()) s_Coroutines.Add(coroutine);
            return coroutine;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine coroutine in s_Coroutines.ToArray())
            {
                if (ReferenceEquals(coroutine.m_Owner, owner) && match(coroutine))
                {
                    coroutine.m_Done = true;
                    s_Coroutines.Remove(coroutine);
                }
            }
        }

        private static void StepCoroutines()
        {
            foreach (Coroutine coroutine in s_Coroutines.ToArray())
            {
                MonoBehaviour owner = coroutine.m_Owner;
                bool ownerGone = owner.m_Destroyed || (owner.m_GameObject != null && !owner.m_GameObject.activeInHierarchy);
                if (ownerGone || !coroutine.Step())
                {
                    coroutine.m_Done = true;
                    s_Coroutines.Remove(coroutine);
                }
            }
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float delay, float repeatRate)
        {
            s_Invocations.Add(new Invocation { Target = target, Method = method, DueTime = Time.time + delay, RepeatRate = repeatRate });
        }

        internal static void CancelInvoke(MonoBehaviour target, string method)
        {
            s_Invocations.RemoveAll(i => ReferenceEquals(i.Target, target) && (method == null || i.Method == method));
        }

        private static void RunInvocations()
        {
            foreach (Invocation invocation in s_Invocations.ToArray())
            {
                if (invocation.Target.m_Destroyed)
                {
                    s_Invocations.Remove(invocation);
                    continue;
                }
                if (Time.time < invocation.DueTime || !invocation.Target.isActiveAndEnabled) continue;
                if (invocation.RepeatRate > 0f) invocation.DueTime += invocation.RepeatRate;
                else s_Invocations.Remove(invocation);
                SendMessageTo(invocation.Target, invocation.Method);
            }
        }

        internal static void DestroyLater(Object obj, float delay)
        {
            s_PendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        private static void RunPendingDestroys()
        {
            foreach (KeyValuePair<Object, float> pending in s_PendingDestroys.ToArray())
            {
                if (Time.time < pending.Value) continue;
                s_PendingDestroys.Remove(pending);
                Object.DestroyNow(pending.Key);
            }
        }

        /// <summary>Calls every live script's method of that name (OnApplicationQuit and the like).</summary>
        internal static void Broadcast(string method)
        {
            foreach (Behaviour behaviour in LiveBehaviours())
            {
                if (behaviour is MonoBehaviour) SendMessageTo(behaviour, method);
            }
        }

        /// <summary>Calls the engine message of that name (Awake, Update...): an instance method with no parameter.</summary>
        internal static bool SendMessageTo(object target, string method) => Call(target, FindMethod(target.GetType(), method, false), null, out _);

        internal static bool SendMessageTo(object target, string method, out object result) => Call(target, FindMethod(target.GetType(), method, false), null, out result);

        /// <summary>As SendMessage: the method of that name taking the one argument, else the one taking none.</summary>
        internal static bool SendMessageTo(object target, string method, object argument, out object result) => Call(target, FindMethod(target.GetType(), method, true), argument, out result);

        private static bool Call(object target, MethodInfo info, object argument, out object result)
        {
            result = null;
            if (info == null) return false;
            object[] args = info.GetParameters().Length == 0 ? null : new[] { argument };
            try
            {
                result = info.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            return true;
        }

        /// <summary>The instance method of that name, public or private, declared on the type or a base.</summary>
        private static MethodInfo FindMethod(Type type, string name, bool withArgument)
        {
            lock (s_Methods)
            {
                if (s_Methods.TryGetValue((type, name, withArgument), out MethodInfo cached)) return cached;
                MethodInfo found = null;
                for (Type t = type; t != null && found == null; t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name != name || m.IsGenericMethodDefinition) continue;
                        int count = m.GetParameters().Length;
                        if (count == 0 && found == null) found = m;
                        else if (count == 1 && withArgument) found = m;
                    }
                }
                s_Methods[(type, name, withArgument)] = found;
                return found;
            }
        }
    }
}

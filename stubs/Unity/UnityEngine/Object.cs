// Stand-in for the Unity engine's UnityEngine.Object, not the real one: only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything the engine holds. A destroyed object compares equal to null and converts to false,
    /// as engine code relies on.
    /// </summary>
    public class Object
    {
        private static int s_NextInstanceID;
        internal static readonly List<Object> s_Live = new List<Object>();

        private readonly int m_InstanceID;
        private string m_Name;
        internal bool m_Destroyed;
        internal bool m_DontDestroyOnLoad;

        public Object()
        {
            m_InstanceID = System.Threading.Interlocked.Increment(ref s_NextInstanceID);
            lock (s_Live) s_Live.Add(this);
        }

        public string name
        {
            get => GetName();
            set => SetName(value);
        }

        internal virtual string GetName() => m_Name ?? string.Empty;
        internal virtual void SetName(string value) { m_Name = value; }

        public HideFlags hideFlags { get; set; }

        public override int GetHashCode() => m_InstanceID;

        public override bool Equals(object other)
        {
            Object otherObject = other as Object;
            if (otherObject == null && other != null && !(other is Object)) return false;
            return CompareBaseObjects(this, otherObject);
        }

        public override string ToString() => GetName() + " (" + GetType().FullName + ")";

        private static bool CompareBaseObjects(Object lhs, Object rhs)
        {
            bool lhsNull = (object)lhs == null || lhs.m_Destroyed;
            bool rhsNull = (object)rhs == null || rhs.m_Destroyed;
            if (lhsNull && rhsNull) return true;
            if (lhsNull || rhsNull) return false;
            return ReferenceEquals(lhs, rhs);
        }

        public static implicit operator bool(Object exists) => !CompareBaseObjects(exists, null);
        public static bool operator ==(Object x, Object y) => CompareBaseObjects(x, y);
        public static bool operator !=(Object x, Object y) => !CompareBaseObjects(x, y);

        /// <summary>Destroys the object now, or after t seconds of game time.</summary>
        public static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            // A zero or negative delay destroys at once, whereas Unity always delays destruction
            // until after the current Update loop.
            if (t > 0f) EngineLoop.DestroyLater(obj, t);
            else DestroyNow(obj);
        }

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        public static void DestroyImmediate(Object obj) => DestroyNow(obj);

        /// <summary>
        /// allowDestroyingAssets is ignored here; Unity refuses to destroy assets unless it is
        /// true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) => DestroyNow(obj);

        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go) go.DestroyGameObject();
            else if (obj is Component component && !(component is Transform)) component.DestroyComponent();
            else if (obj is Transform transform) transform.gameObject.DestroyGameObject();
            else obj.MarkDestroyed();
        }

        internal void MarkDestroyed()
        {
            if (m_Destroyed) return;
            if (this is ScriptableObject) EngineLoop.SendMessageTo(this, "OnDisable");
            if (this is ScriptableObject) EngineLoop.SendMessageTo(this, "OnDestroy");
            m_Destroyed = true;
            lock (s_Live) s_Live.Remove(this);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (target is Component c) target = c.gameObject;
            if (target is GameObject go) go.transform.root.gameObject.m_DontDestroyOnLoad = true;
            else if (target != null) target.m_DontDestroyOnLoad = true;
        }

        public static Object Instantiate(Object original) => Instantiation.Clone(original, null, false, null, null);
        public static Object Instantiate(Object original, Transform parent) => Instantiation.Clone(original, parent, false, null, null);
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) => Instantiation.Clone(original, parent, instantiateInWorldSpace, null, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Instantiation.Clone(original, null, true, position, rotation);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) => Instantiation.Clone(original, parent, true, position, rotation);
        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Instantiate((Object)original, parent);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Instantiate((Object)original, parent, worldPositionStays);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Instantiate((Object)original, position, rotation);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Instantiate((Object)original, position, rotation, parent);

        private static List<Object> LiveObjects(Type type, bool includeInactive)
        {
            List<Object> result = new List<Object>();
            Object[] all;
            lock (s_Live) all = s_Live.ToArray();
            foreach (Object o in all)
            {
                if (o.m_Destroyed || !type.IsInstanceOfType(o)) continue;
                if (!includeInactive)
                {
                    if (o is GameObject go && !go.activeInHierarchy) continue;
                    if (o is Component c && (c.gameObject == null || !c.gameObject.activeInHierarchy)) continue;
                    if (o is Behaviour b && !b.enabled) continue;
                }
                result.Add(o);
            }
            return result;
        }

        public static Object FindObjectOfType(Type type) => FindObjectOfType(type, false);
        public static Object FindObjectOfType(Type type, bool includeInactive)
        {
            List<Object> found = LiveObjects(type, includeInactive);
            return found.Count > 0 ? found[0] : null;
        }
        public static Object[] FindObjectsOfType(Type type) => LiveObjects(type, false).ToArray();
        public static Object[] FindObjectsOfType(Type type, bool includeInactive) => LiveObjects(type, includeInactive).ToArray();
        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T), false);
        public static T FindObjectOfType<T>(bool includeInactive) where T : Object => (T)FindObjectOfType(typeof(T), includeInactive);
        public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType<T>(false);
        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object
        {
            List<Object> found = LiveObjects(typeof(T), includeInactive);
            T[] result = new T[found.Count];
            for (int i = 0; i < result.Length; i++) result[i] = (T)found[i];
            return result;
        }
        public static T FindAnyObjectByType<T>() where T : Object => FindObjectOfType<T>();
        public static T FindAnyObjectByType<T>(FindObjectsInactive findObjectsInactive) where T : Object => FindObjectOfType<T>(findObjectsInactive == FindObjectsInactive.Include);
    }
}

// Stand-in for the Unity engine's UnityEngine.GameObject, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>An object in the scene: a name, a Transform and the components it holds.</summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        private bool m_ActiveSelf = true;
        internal Scene m_Scene;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            SetName(name);
            m_Scene = SceneManager.GetActiveScene();
            m_Transform = new Transform();
            AttachComponent(m_Transform);
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type type in components) AddComponent(type);
        }

        public Transform transform => m_Transform;
        public GameObject gameObject => this;
        /// <summary>
        /// Any int is accepted. Unity only allows layers 0 to 31 and reports an error for anything
        /// outside that range.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted. Unity throws when the tag is not defined in the project's tag
        /// list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool isStatic { get; set; }
        public Scene scene => m_Scene;
        public bool activeSelf => m_ActiveSelf;
        public bool activeInHierarchy => !m_Destroyed && m_ActiveSelf && (m_Transform.m_Parent == null || m_Transform.m_Parent.gameObject.activeInHierarchy);

        public bool CompareTag(string tag) => this.tag == tag;

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            m_ActiveSelf = value;
            RefreshActivity();
        }

        internal void SetActiveSilently(bool value) => m_ActiveSelf = value;

        internal void AttachComponent(Component component)
        {
            component.m_GameObject = this;
            m_Components.Add(component);
        }

        /// <summary>Brings the components' Awake/OnEnable/OnDisable calls in line with whether the object is active.</summary>
        internal void RefreshActivity()
        {
            bool active = activeInHierarchy;
            foreach (Component component in m_Components.ToArray())
            {
                if (active) ActivateComponent(component);
                else if (component is Behaviour behaviour) behaviour.CallOnDisable();
            }
            foreach (Transform child in m_Transform.m_Children.ToArray()) child.gameObject.RefreshActivity();
        }

        internal void ActivateComponent(Component component)
        {
            if (component.m_Destroyed) return;
            if (!component.m_Awoken)
            {
                component.m_Awoken = true;
                EngineLoop.SendMessageTo(component, "Awake");
            }
            if (component is Behaviour behaviour && behaviour.enabled && activeInHierarchy) behaviour.CallOnEnable();
        }

        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                if (componentType.IsInstanceOfType(m_Transform)) return m_Transform;
                Transform replacement = (Transform)Activator.CreateInstance(componentType, true);
                replacement.TakeOverFrom(m_Transform);
                int index = m_Components.IndexOf(m_Transform);
                m_Components[index] = replacement;
                replacement.m_GameObject = this;
                m_Transform.MarkDestroyed();
                m_Transform = replacement;
                return replacement;
            }
            foreach (RequireComponent require in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type required in new[] { require.m_Type0, require.m_Type1, require.m_Type2 })
                {
                    if (required != null && GetComponent(required) == null) AddComponent(required);
                }
            }
            Component component = (Component)Activator.CreateInstance(componentType, true);
            AttachComponent(component);
            if (activeInHierarchy) ActivateComponent(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component GetComponent(Type type)
        {
            foreach (Component component in m_Components)
            {
                if (!component.m_Destroyed && type.IsInstanceOfType(component)) return component;
            }
            return null;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in m_Components)
            {
                if (!component.m_Destroyed && component is T match) return match;
            }
            return default;
        }

        public Component GetComponent(string type)
        {
            foreach (Component component in m_Components)
            {
                if (!component.m_Destroyed && component.GetType().Name == type) return component;
            }
            return null;
        }

        public bool TryGetComponent<T>(out T component)
        {
            component = GetComponent<T>();
            return component != null;
        }

        public bool TryGetComponent(Type type, out Component component)
        {
            component = GetComponent(type);
            return component != null;
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> result = new List<Component>();
            foreach (Component component in m_Components)
            {
                if (!component.m_Destroyed && type.IsInstanceOfType(component)) result.Add(component);
            }
            return result.ToArray();
        }

        public T[] GetComponents<T>()
        {
            List<T> result = new List<T>();
            GetComponents(result);
            return result.ToArray();
        }

        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            foreach (Component component in m_Components)
            {
                if (!component.m_Destroyed && component is T match) results.Add(match);
            }
        }

        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return default;
            T own = GetComponent<T>();
            if (own != null) return own;
            foreach (Transform child in m_Transform.m_Children)
            {
                T found = child.gameObject.GetComponentInChildren<T>(includeInactive);
                if (found != null) return found;
            }
            return default;
        }

        public Component GetComponentInChildren(Type type) => GetComponentInChildren(type, false);

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return null;
            Component own = GetComponent(type);
            if (own != null) return own;
            foreach (Transform child in m_Transform.m_Children)
            {
                Component found = child.gameObject.GetComponentInChildren(type, includeInactive);
                if (found != null) return found;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> result = new List<T>();
            GetComponentsInChildren(includeInactive, result);
            return result.ToArray();
        }

        public void GetComponentsInChildren<T>(List<T> results) => GetComponentsInChildren(false, results);

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            CollectInChildren(includeInactive, results);
        }

        private void CollectInChildren<T>(bool includeInactive, List<T> results)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (Component component in m_Components)
            {
                if (!component.m_Destroyed && component is T match) results.Add(match);
            }
            foreach (Transform child in m_Transform.m_Children) child.gameObject.CollectInChildren(includeInactive, results);
        }

        public Component[] GetComponentsInChildren(Type type) => GetComponentsInChildren(type, false);

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> all = new List<Component>();
            CollectInChildren(includeInactive, all);
            return all.FindAll(type.IsInstanceOfType).ToArray();
        }

        public T GetComponentInParent<T>() => GetComponentInParent<T>(false);

        public T GetComponentInParent<T>(bool includeInactive)
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!includeInactive && !t.gameObject.activeInHierarchy) continue;
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default;
        }

        public Component GetComponentInParent(Type type)
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                Component found = t.gameObject.GetComponent(type);
                if (found != null) return found;
            }
            return null;
        }

        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component component in m_Components.ToArray())
            {
                if (component is MonoBehaviour && !component.m_Destroyed) received |= EngineLoop.SendMessageTo(component, methodName, value, out _);
            }
            if (!received && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName) => BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void BroadcastMessage(string methodName, object parameter) => BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
        public void BroadcastMessage(string methodName, SendMessageOptions options) => BroadcastMessage(methodName, null, options);

        /// <summary>
        /// The options argument is ignored, so no error is logged when nothing receives the
        /// message. Unity logs an error in that case under RequireReceiver.
        /// </summary>
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            foreach (MonoBehaviour behaviour in GetComponentsInChildren<MonoBehaviour>())
            {
                EngineLoop.SendMessageTo(behaviour, methodName, parameter, out _);
            }
        }

        internal void DestroyGameObject()
        {
            if (m_Destroyed) return;
            foreach (Transform child in m_Transform.m_Children.ToArray()) child.gameObject.DestroyGameObject();
            foreach (Component component in m_Components.ToArray())
            {
                if (component is Behaviour behaviour) behaviour.CallOnDisable();
            }
            foreach (Component component in m_Components.ToArray())
            {
                if (component.m_Awoken) EngineLoop.SendMessageTo(component, "OnDestroy");
            }
            if (m_Transform.m_Parent != null) m_Transform.m_Parent.m_Children.Remove(m_Transform);
            m_Transform.m_Parent = null;
            foreach (Component component in m_Components) component.MarkDestroyed();
            MarkDestroyed();
        }

        private static IEnumerable<GameObject> LiveGameObjects()
        {
            Object[] all;
            lock (s_Live) all = s_Live.ToArray();
            foreach (Object o in all)
            {
                if (o is GameObject go && !go.m_Destroyed) yield return go;
            }
        }

        /// <summary>The first active object of that name; a name with '/' is a path from a root object.</summary>
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            string path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            foreach (GameObject go in LiveGameObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (slash < 0)
                {
                    if (go.name == path) return go;
                    continue;
                }
                if (go.m_Transform.m_Parent != null || go.name != path.Substring(0, slash)) continue;
                Transform found = go.m_Transform.Find(path.Substring(slash + 1));
                if (found != null && found.gameObject.activeInHierarchy) return found.gameObject;
            }
            return null;
        }
    }
}

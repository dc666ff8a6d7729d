// Stand-in for the Unity engine's UnityEngine.SceneManagement.Scene, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    /// <summary>A loaded scene, known by name: the player has no scene files, so it holds only the objects made in it.</summary>
    [Serializable]
    public struct Scene : IEquatable<Scene>
    {
        internal int m_Handle;

        internal Scene(int handle) { m_Handle = handle; }

        public int handle => m_Handle;
        public string name => SceneManager.NameOf(m_Handle);
        public bool isLoaded => SceneManager.IsLoaded(m_Handle);
        public bool IsValid() => m_Handle != 0;

        public GameObject[] GetRootGameObjects()
        {
            List<GameObject> roots = new List<GameObject>();
            foreach (GameObject go in Object.FindObjectsOfType<GameObject>(true))
            {
                if (go.transform.parent == null && go.scene.m_Handle == m_Handle) roots.Add(go);
            }
            return roots.ToArray();
        }

        public void GetRootGameObjects(List<GameObject> rootGameObjects)
        {
            rootGameObjects.Clear();
            rootGameObjects.AddRange(GetRootGameObjects());
        }

        public static bool operator ==(Scene lhs, Scene rhs) => lhs.m_Handle == rhs.m_Handle;
        public static bool operator !=(Scene lhs, Scene rhs) => lhs.m_Handle != rhs.m_Handle;
        public override bool Equals(object other) => other is Scene s && Equals(s);
        public bool Equals(Scene other) => m_Handle == other.m_Handle;
        public override int GetHashCode() => m_Handle;
    }
}

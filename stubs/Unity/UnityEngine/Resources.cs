// Stand-in for the Unity engine's UnityEngine.Resources, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    /// <summary>Assets built into the player; this program ships none, so loads find nothing.</summary>
    public static class Resources
    {
        public static Object Load(string path) => null;
        public static Object Load(string path, Type systemTypeInstance) => null;
        public static T Load<T>(string path) where T : Object => null;
        /// <summary>Every live object of the type, active or not.</summary>
        public static T[] FindObjectsOfTypeAll<T>() where T : Object => Object.FindObjectsOfType<T>(true);

        public static Object[] FindObjectsOfTypeAll(Type type) => Object.FindObjectsOfType(type, true);

        public static ResourceRequest LoadAsync(string path) => LoadAsync(path, typeof(Object));

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest request = new ResourceRequest();
            request.Finish();
            return request;
        }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object => LoadAsync(path, typeof(T));
    }
}

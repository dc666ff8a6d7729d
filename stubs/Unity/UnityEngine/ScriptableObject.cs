// Stand-in for the Unity engine's UnityEngine.ScriptableObject, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    /// <summary>A data object outside the scene; CreateInstance calls its Awake and OnEnable.</summary>
    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject instance = (ScriptableObject)Activator.CreateInstance(type, true);
            instance.name = string.Empty;
            EngineLoop.SendMessageTo(instance, "Awake");
            EngineLoop.SendMessageTo(instance, "OnEnable");
            return instance;
        }

        public static ScriptableObject CreateInstance(string className)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (Type type in assembly.GetTypes())
                {
                    if (type.Name == className && typeof(ScriptableObject).IsAssignableFrom(type)) return CreateInstance(type);
                }
            }
            return null;
        }

        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
    }
}

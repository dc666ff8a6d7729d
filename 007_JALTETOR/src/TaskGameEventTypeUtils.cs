using System;

namespace JALTETOR
{
    public static class TaskGameEventTypeUtils
    {
        /// <summary> The runtime element type T of a TaskGameEvent_Base&lt;T&gt; task type, or null for other types. </summary>
        public static Type GetEventType(this Type taskType)
        {
            for (Type t = taskType; t != null; t = t.BaseType)
            {
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(TaskGameEvent_Base<>))
                    return t.GetGenericArguments()[0];
            }
            return null;
        }
    }
}

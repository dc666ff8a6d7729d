// Stand-in for UnityEngine.EventSystems.ExecuteEvents, not the real one: only the members this project calls.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Sends an event to the handlers of one object: each enabled component on it that implements the
    /// handler's interface is called, in the order the object holds them.
    /// </summary>
    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static EventFunction<IPointerDownHandler> pointerDownHandler { get; } = (h, d) => h.OnPointerDown((PointerEventData)d);

        public static EventFunction<IPointerUpHandler> pointerUpHandler { get; } = (h, d) => h.OnPointerUp((PointerEventData)d);

        public static EventFunction<IPointerClickHandler> pointerClickHandler { get; } = (h, d) => h.OnPointerClick((PointerEventData)d);

        public static EventFunction<ISubmitHandler> submitHandler { get; } = (h, d) => h.OnSubmit(d);

        public static EventFunction<ISelectHandler> selectHandler { get; } = (h, d) => h.OnSelect(d);

        /// <summary>Calls functor on every handler of T on the object; true when at least one took it.</summary>
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            if (target == null)
                return false;
            List<T> handlers = new List<T>();
            foreach (Component component in target.GetComponents<Component>())
                if (component is T handler && (!(component is Behaviour behaviour) || behaviour.isActiveAndEnabled))
                    handlers.Add(handler);
            foreach (T handler in handlers)
            {
                // A handler that throws is reported and the others still run, as in Unity.
                try
                {
                    functor(handler, eventData);
                }
                catch (System.Exception e)
                {
                    Debug.LogException(e);
                }
            }
            return handlers.Count > 0;
        }

        /// <summary>The object itself or its nearest parent that has a handler of T; null when none.</summary>
        public static GameObject GetEventHandler<T>(GameObject root) where T : IEventSystemHandler
        {
            for (Transform t = root != null ? root.transform : null; t != null; t = t.parent)
                foreach (Component component in t.gameObject.GetComponents<Component>())
                    if (component is T && (!(component is Behaviour behaviour) || behaviour.isActiveAndEnabled))
                        return t.gameObject;
            return null;
        }

        /// <summary>Sends the event up the hierarchy to the first object that handles it; that object, or null.</summary>
        public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
        {
            GameObject handler = GetEventHandler<T>(root);
            Execute(handler, eventData, callbackFunction);
            return handler;
        }
    }
}

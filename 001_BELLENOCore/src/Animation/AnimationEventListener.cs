using System;
using System.Collections.Generic;
using UnityEngine;

namespace BELLENO.Core.Animation
{
    /// <summary>
    /// Receives the animation events of the animator on its object and hands each to the handler
    /// registered under the event's function name.
    /// </summary>
    public class AnimationEventListener : MonoBehaviour
    {
        private readonly Dictionary<string, Action<AnimationEvent>> _handlers = new Dictionary<string, Action<AnimationEvent>>();

        public void RegisterEvent(string functionName, Action<AnimationEvent> handler)
        {
            _handlers.TryGetValue(functionName, out var existing);
            _handlers[functionName] = existing + handler;
        }

        public void UnregisterEvent(string functionName, Action<AnimationEvent> handler)
        {
            if (!_handlers.TryGetValue(functionName, out var existing))
                return;
            existing -= handler;
            if (existing == null)
                _handlers.Remove(functionName);
            else
                _handlers[functionName] = existing;
        }

        /// <summary>
        /// Called for each animation event; returns whether a handler took it.
        /// </summary>
        public bool OnAnimationEvent(AnimationEvent animationEvent)
        {
            if (animationEvent == null || !_handlers.TryGetValue(animationEvent.functionName, out var handler))
                return false;
            handler(animationEvent);
            return true;
        }

        public void Destroy()
        {
            _handlers.Clear();
        }
    }
}

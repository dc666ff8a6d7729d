using System;
using System.Collections.Generic;

namespace BELLENO.Core
{
    /// <summary>
    /// The game's event hub: listeners subscribe by event type, and a triggered event reaches every
    /// listener of its exact type, in the order they were added.
    /// </summary>
    public partial class GameEvents
    {
        private static GameEvents _instance;

        public static GameEvents Instance => _instance ??= new GameEvents();

        /// <summary>
        /// Set while the landscaping materials are being downloaded.
        /// </summary>
        public bool IsDownloadingLandscapingMaterials { get; set; }

        private readonly Dictionary<Type, Delegate> _listeners = new Dictionary<Type, Delegate>();

        public void AddListener<T>(Action<T> listener) where T : IGameEvent
        {
            _listeners.TryGetValue(typeof(T), out var existing);
            _listeners[typeof(T)] = Delegate.Combine(existing, listener);
        }

        public void RemoveListener<T>(Action<T> listener) where T : IGameEvent
        {
            if (!_listeners.TryGetValue(typeof(T), out var existing))
                return;
            var remaining = Delegate.Remove(existing, listener);
            if (remaining == null)
                _listeners.Remove(typeof(T));
            else
                _listeners[typeof(T)] = remaining;
        }

        /// <summary>
        /// Category views (characters, UI) share this bus: listeners are keyed by event type.
        /// </summary>
        public GameEvents Characters => this;
        public GameEvents UI => this;

        /// <summary>
        /// An item is about to be removed from the world.
        /// </summary>
        public struct ItemPreRemoved : IGameEvent
        {
            public Entities.ManagedEntity item;
        }

        /// <summary>
        /// An item has been destroyed.
        /// </summary>
        public struct ItemDestroyed : IGameEvent
        {
            public Entities.ManagedEntity item;
        }

        /// <summary>
        /// An action's graph is to run for the action entity, its changes recorded into the
        /// command buffer.
        /// </summary>
        public struct ActionGraphExecuted : IGameEvent
        {
            public Unity.Entities.Entity ActionEntity;
            public Unity.Entities.EntityCommandBuffer CommandBuffer;
            public GOOSE.GraphDefinition Graph;
        }

        /// <summary>
        /// Calls the action listeners with the action's graph; nothing is called without a graph.
        /// </summary>
        public void ExecuteECBAction(Unity.Entities.Entity actionEntity, Unity.Entities.EntityCommandBuffer ecb, ref GOOSE.GraphDefinition graph)
        {
            if (graph == null)
                return;
            TriggerEvent(new ActionGraphExecuted { ActionEntity = actionEntity, CommandBuffer = ecb, Graph = graph });
        }

        /// <summary>
        /// Calls the listeners of the event's runtime type; returns whether any listened.
        /// </summary>
        public bool TriggerEvent(IGameEvent gameEvent)
        {
            if (gameEvent == null || !_listeners.TryGetValue(gameEvent.GetType(), out var listeners))
                return false;
            listeners.DynamicInvoke(gameEvent);
            return true;
        }

        public bool TriggerEvent<T>(T gameEvent) where T : IGameEvent
        {
            if (!_listeners.TryGetValue(gameEvent.GetType(), out var listeners))
                return false;
            if (listeners is Action<T> typed)
                typed(gameEvent);
            else
                listeners.DynamicInvoke(gameEvent);
            return true;
        }
    }
}

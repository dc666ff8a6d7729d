using System;

namespace BELLENO.Core
{
    /// <summary>
    /// An event with one argument that handlers subscribe to and unsubscribe from.
    /// </summary>
    public class BELLENOEvent<T>
    {
        private Action<T> _handlers;

        public void Subscribe(Action<T> handler) => _handlers += handler;

        public void Unsubscribe(Action<T> handler) => _handlers -= handler;

        public void Invoke(T value) => _handlers?.Invoke(value);
    }
}

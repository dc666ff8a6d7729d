using System;
using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// A value that tells its listeners when it changes.
    /// </summary>
    public class ObservableValue<T>
    {
        public class ChangedEvent
        {
            private readonly List<Action<T>> _listeners = new List<Action<T>>();
            private readonly ObservableValue<T> _owner;

            public ChangedEvent(ObservableValue<T> owner)
            {
                _owner = owner;
            }

            /// <summary>
            /// With invokeNow the listener is also called at once with the current value.
            /// </summary>
            public void AddListener(Action<T> listener, bool invokeNow = false)
            {
                _listeners.Add(listener);
                // The listener is added before this call, so a listener that removes itself here
                // stays removed.
                if (invokeNow)
                    listener(_owner.Value);
            }

            public void RemoveListener(Action<T> listener)
            {
                _listeners.Remove(listener);
            }

            internal void Invoke(T value)
            {
                // The loop runs over a copy, so listeners can add or remove listeners while being
                // called. Those changes apply from the next change.
                foreach (Action<T> listener in _listeners.ToArray())
                    listener(value);
            }
        }

        private T _value;

        public ObservableValue()
        {
            OnValueChanged = new ChangedEvent(this);
        }

        public ChangedEvent OnValueChanged { get; }

        public T Value
        {
            get => _value;
            set
            {
                // Setting a value equal by the type's default equality raises nothing.
                if (EqualityComparer<T>.Default.Equals(_value, value))
                    return;
                // The value is stored before listeners run, so reading Value inside a listener
                // gives the new value.
                _value = value;
                OnValueChanged.Invoke(value);
            }
        }

        /// <summary>
        /// A null observable throws here, because its Value is read.
        /// </summary>
        public static implicit operator T(ObservableValue<T> observable) => observable.Value;
    }
}

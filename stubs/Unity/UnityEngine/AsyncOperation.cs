// Stand-in for UnityEngine.AsyncOperation, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    /// <summary>An operation that finishes later: poll isDone, or listen to completed.</summary>
    public class AsyncOperation : YieldInstruction
    {
        private volatile bool _isDone;
        private Action<AsyncOperation> _completed;

        public bool isDone => _isDone;

        public float progress => _isDone ? 1f : 0f;

        public bool allowSceneActivation { get; set; } = true;

        /// <summary>Called once the operation finishes; at once when it has finished already.</summary>
        public event Action<AsyncOperation> completed
        {
            add
            {
                lock (this)
                {
                    if (!_isDone)
                    {
                        _completed += value;
                        return;
                    }
                }
                value?.Invoke(this);
            }
            remove { lock (this) _completed -= value; }
        }

        /// <summary>Marks the operation finished and calls the completed listeners.</summary>
        protected void Complete()
        {
            Action<AsyncOperation> listeners;
            lock (this)
            {
                _isDone = true;
                listeners = _completed;
                _completed = null;
            }
            listeners?.Invoke(this);
        }
    }
}

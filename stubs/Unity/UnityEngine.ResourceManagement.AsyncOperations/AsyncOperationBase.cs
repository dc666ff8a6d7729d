// Stand-in for UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationBase, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace UnityEngine.ResourceManagement.AsyncOperations
{
    /// <summary>What a handle of any result type sees of its operation.</summary>
    internal interface IAsyncOperation
    {
        int Version { get; }

        object ResultObject { get; }

        Type ResultType { get; }

        AsyncOperationStatus Status { get; }

        Exception OperationException { get; }

        bool IsDone { get; }

        string DebugName { get; }

        Task<object> TaskObject { get; }

        void AddCompleted(Action<AsyncOperationHandle> callback);

        void RemoveCompleted(Action<AsyncOperationHandle> callback);

        void AddDestroyed(Action<AsyncOperationHandle> callback);

        void RemoveDestroyed(Action<AsyncOperationHandle> callback);

        void IncrementReferenceCount();

        void DecrementReferenceCount();
    }

    /// <summary>
    /// A load that holds its result, its status and a reference count. It is completed by whoever
    /// made it (at once, in this stand-in); when the last reference is released it is destroyed: its
    /// Destroyed listeners run, its release action frees what it loaded, and its handles stop being valid.
    /// </summary>
    public abstract class AsyncOperationBase<TObject> : IAsyncOperation
    {
        private readonly List<Action<AsyncOperationHandle<TObject>>> _completed = new List<Action<AsyncOperationHandle<TObject>>>();
        private readonly List<Action<AsyncOperationHandle>> _completedTypeless = new List<Action<AsyncOperationHandle>>();
        private readonly List<Action<AsyncOperationHandle>> _destroyed = new List<Action<AsyncOperationHandle>>();
        private readonly TaskCompletionSource<TObject> _task = new TaskCompletionSource<TObject>();
        private int _referenceCount = 1;

        public TObject Result { get; set; }

        public int Version { get; private set; }

        public AsyncOperationStatus Status { get; private set; }

        public Exception OperationException { get; private set; }

        public bool IsDone => Status != AsyncOperationStatus.None;

        protected virtual string DebugName => GetType().Name;

        internal string DebugNameOverride { get; set; }

        string IAsyncOperation.DebugName => DebugNameOverride ?? DebugName;

        object IAsyncOperation.ResultObject => Result;

        Type IAsyncOperation.ResultType => typeof(TObject);

        /// <summary>Run when the operation is destroyed (its last reference released).</summary>
        internal Action OnDestroy { get; set; }

        public AsyncOperationHandle<TObject> Handle => new AsyncOperationHandle<TObject>(this);

        internal Task<TObject> Task => _task.Task;

        Task<object> IAsyncOperation.TaskObject => _task.Task.ContinueWith(t => (object)t.Result, TaskContinuationOptions.ExecuteSynchronously);

        /// <summary>Sets the result and status and calls the Completed listeners.</summary>
        public void Complete(TObject result, bool success, string errorMsg) => Complete(result, success, success ? null : new Exception(errorMsg ?? "Unknown error in AsyncOperation"));

        public void Complete(TObject result, bool success, Exception exception)
        {
            if (IsDone)
                return;
            Result = result;
            Status = success ? AsyncOperationStatus.Succeeded : AsyncOperationStatus.Failed;
            OperationException = success ? null : exception;
            if (!success)
                Debug.LogError(OperationException != null ? $"{DebugName}: {OperationException.Message}" : DebugName);
            _task.TrySetResult(result);
            AsyncOperationHandle<TObject> handle = Handle;
            foreach (Action<AsyncOperationHandle<TObject>> callback in _completed.ToArray())
                callback(handle);
            foreach (Action<AsyncOperationHandle> callback in _completedTypeless.ToArray())
                callback(handle);
            _completed.Clear();
            _completedTypeless.Clear();
        }

        internal void AddCompleted(Action<AsyncOperationHandle<TObject>> callback)
        {
            // A done operation runs the callback at once, inside this call. Unity's
            // ResourceManager defers that callback to its next update.
            if (IsDone)
                callback(Handle);
            else
                _completed.Add(callback);
        }

        internal void RemoveCompleted(Action<AsyncOperationHandle<TObject>> callback) => _completed.Remove(callback);

        void IAsyncOperation.AddCompleted(Action<AsyncOperationHandle> callback)
        {
            // Runs at once here as well, while Unity defers it.
            if (IsDone)
                callback(Handle);
            else
                _completedTypeless.Add(callback);
        }

        void IAsyncOperation.RemoveCompleted(Action<AsyncOperationHandle> callback) => _completedTypeless.Remove(callback);

        void IAsyncOperation.AddDestroyed(Action<AsyncOperationHandle> callback) => _destroyed.Add(callback);

        void IAsyncOperation.RemoveDestroyed(Action<AsyncOperationHandle> callback) => _destroyed.Remove(callback);

        public void IncrementReferenceCount()
        {
            if (_referenceCount == 0)
                throw new Exception($"Cannot increment reference count on operation {DebugName} because it has already been destroyed");
            _referenceCount++;
        }

        public void DecrementReferenceCount()
        {
            if (_referenceCount <= 0)
                throw new Exception($"Cannot decrement reference count for operation {DebugName} because it is already 0");
            if (--_referenceCount > 0)
                return;
            AsyncOperationHandle handle = Handle;
            foreach (Action<AsyncOperationHandle> callback in _destroyed.ToArray())
                callback(handle);
            _destroyed.Clear();
            OnDestroy?.Invoke();
            Result = default;
            Version++;
        }
    }

    /// <summary>An operation that its maker completes (loads in this stand-in complete at once).</summary>
    internal sealed class CompletedOperation<TObject> : AsyncOperationBase<TObject>
    {
        private readonly string _debugName;

        public CompletedOperation(string debugName) { _debugName = debugName; }

        protected override string DebugName => _debugName ?? base.DebugName;
    }
}

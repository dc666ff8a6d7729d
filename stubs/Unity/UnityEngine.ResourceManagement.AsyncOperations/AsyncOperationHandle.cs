// Stand-in for UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle, not the real one: only the members this project calls.
using System;
using System.Threading.Tasks;

namespace UnityEngine.ResourceManagement.AsyncOperations
{
    /// <summary>
    /// A handle to a load of any result type. It stops being valid once its operation is released;
    /// reading a released handle throws, as the real one does.
    /// </summary>
    public struct AsyncOperationHandle : IEquatable<AsyncOperationHandle>
    {
        private readonly IAsyncOperation _operation;
        private readonly int _version;

        internal AsyncOperationHandle(IAsyncOperation operation)
        {
            _operation = operation;
            _version = operation?.Version ?? 0;
        }

        internal AsyncOperationHandle(IAsyncOperation operation, int version)
        {
            _operation = operation;
            _version = version;
        }

        private IAsyncOperation Operation
        {
            get
            {
                if (!IsValid())
                    throw new Exception("Attempting to use an invalid operation handle");
                return _operation;
            }
        }

        public bool IsValid() => _operation != null && _operation.Version == _version;

        public object Result => Operation.ResultObject;

        public AsyncOperationStatus Status => Operation.Status;

        public bool IsDone => !IsValid() || _operation.IsDone;

        public Exception OperationException => Operation.OperationException;

        public string DebugName => IsValid() ? _operation.DebugName : "InvalidHandle";

        public Task<object> Task => Operation.TaskObject;

        public event Action<AsyncOperationHandle> Completed
        {
            add => Operation.AddCompleted(value);
            remove => Operation.RemoveCompleted(value);
        }

        public event Action<AsyncOperationHandle> Destroyed
        {
            add => Operation.AddDestroyed(value);
            remove => Operation.RemoveDestroyed(value);
        }

        /// <summary>Completes at once in this stand-in, so this only returns the result.</summary>
        public object WaitForCompletion() => IsValid() ? _operation.ResultObject : null;

        /// <summary>The typed handle of the same operation; throws if the result type differs.</summary>
        public AsyncOperationHandle<T> Convert<T>()
        {
            if (!IsValid())
                return default;
            if (_operation is not AsyncOperationBase<T> typed)
                throw new Exception($"Failed to convert AsyncOperationHandle<{_operation.ResultType.Name}> to AsyncOperationHandle<{typeof(T).Name}>.");
            return new AsyncOperationHandle<T>(typed, _version);
        }

        public void Release() => Operation.DecrementReferenceCount();

        /// <summary>Takes one more reference to the operation: it lives until each is released.</summary>
        public AsyncOperationHandle Acquire()
        {
            Operation.IncrementReferenceCount();
            return this;
        }

        public bool Equals(AsyncOperationHandle other) => _operation == other._operation && _version == other._version;

        public override bool Equals(object obj) => obj is AsyncOperationHandle other && Equals(other);

        public override int GetHashCode() => _operation == null ? 0 : _operation.GetHashCode() * 17 + _version;
    }

    /// <summary>Lets a boxed typed handle be read as the untyped handle of the same operation.</summary>
    internal interface ITypedHandle
    {
        AsyncOperationHandle Untyped { get; }
    }

    /// <summary>A typed handle to a load; see AsyncOperationHandle.</summary>
    public struct AsyncOperationHandle<TObject> : IEquatable<AsyncOperationHandle<TObject>>, ITypedHandle
    {
        private readonly AsyncOperationBase<TObject> _operation;
        private readonly int _version;

        internal AsyncOperationHandle(AsyncOperationBase<TObject> operation)
        {
            _operation = operation;
            _version = operation?.Version ?? 0;
        }

        internal AsyncOperationHandle(AsyncOperationBase<TObject> operation, int version)
        {
            _operation = operation;
            _version = version;
        }

        private AsyncOperationBase<TObject> Operation
        {
            get
            {
                if (!IsValid())
                    throw new Exception("Attempting to use an invalid operation handle");
                return _operation;
            }
        }

        public bool IsValid() => _operation != null && _operation.Version == _version;

        public TObject Result => Operation.Result;

        public AsyncOperationStatus Status => Operation.Status;

        public bool IsDone => !IsValid() || _operation.IsDone;

        public Exception OperationException => Operation.OperationException;

        public string DebugName => IsValid() ? ((IAsyncOperation)_operation).DebugName : "InvalidHandle";

        public Task<TObject> Task => Operation.Task;

        public event Action<AsyncOperationHandle<TObject>> Completed
        {
            add => Operation.AddCompleted(value);
            remove => Operation.RemoveCompleted(value);
        }

        public event Action<AsyncOperationHandle> Destroyed
        {
            add => ((IAsyncOperation)Operation).AddDestroyed(value);
            remove => ((IAsyncOperation)Operation).RemoveDestroyed(value);
        }

        /// <summary>Completes at once in this stand-in, so this only returns the result.</summary>
        public TObject WaitForCompletion() => IsValid() ? _operation.Result : default;

        public void Release() => Operation.DecrementReferenceCount();

        /// <summary>Valid, finished, and succeeded.</summary>
        public bool IsSuccessful() => IsValid() && _operation.IsDone && _operation.Status == AsyncOperationStatus.Succeeded;

        /// <summary>Names the operation in logs and errors.</summary>
        public void SetDebugName(string name) => Operation.DebugNameOverride = name;

        AsyncOperationHandle ITypedHandle.Untyped => this;

        public static implicit operator AsyncOperationHandle(AsyncOperationHandle<TObject> handle) => new AsyncOperationHandle(handle._operation, handle._version);

        public bool Equals(AsyncOperationHandle<TObject> other) => _operation == other._operation && _version == other._version;

        public override bool Equals(object obj) => obj is AsyncOperationHandle<TObject> other && Equals(other);

        public override int GetHashCode() => _operation == null ? 0 : _operation.GetHashCode() * 17 + _version;
    }
}

// Stand-in for UnityEngine.ResourceManagement.ResourceManager, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace UnityEngine.ResourceManagement
{
    /// <summary>Makes operations; every operation here completes at once.</summary>
    public class ResourceManager
    {
        /// <summary>Takes one more reference to the operation of the handle; each one needs its own release.</summary>
        public void Acquire(AsyncOperationHandle handle) => handle.Acquire();

        public AsyncOperationHandle<TObject> CreateCompletedOperation<TObject>(TObject result, string errorMsg)
        {
            CompletedOperation<TObject> operation = new CompletedOperation<TObject>(null);
            operation.Complete(result, string.IsNullOrEmpty(errorMsg), errorMsg);
            return operation.Handle;
        }

        /// <summary>
        /// One operation over loads that the project passes boxed (typed handles or not); its result
        /// is the loaded assets, in order.
        /// </summary>
        public AsyncOperationHandle<IList<Object>> CreateGenericGroupOperation(IEnumerable<object> operations, bool releaseDependenciesOnFailure)
        {
            List<AsyncOperationHandle> handles = operations.Select(o => o is ITypedHandle typed ? typed.Untyped : (AsyncOperationHandle)o).ToList();
            return Group<IList<Object>>(handles, releaseDependenciesOnFailure, () => handles.Select(h => h.IsValid() ? h.Result as Object : null).ToList());
        }

        public AsyncOperationHandle<IList<AsyncOperationHandle>> CreateGenericGroupOperation(List<AsyncOperationHandle> operations, bool releaseDependenciesOnFailure = false) =>
            Group<IList<AsyncOperationHandle>>(operations, releaseDependenciesOnFailure, () => operations);

        /// <summary>
        /// One operation over several: it succeeds when all of them did. It holds a reference to each
        /// and lets them go when it is released; with releaseDependenciesOnFailure, a failed group
        /// lets them go at once.
        /// </summary>
        private static AsyncOperationHandle<TResult> Group<TResult>(List<AsyncOperationHandle> operations, bool releaseDependenciesOnFailure, Func<TResult> result)
        {
            CompletedOperation<TResult> group = new CompletedOperation<TResult>("GroupOperation");
            List<AsyncOperationHandle> held = new List<AsyncOperationHandle>();
            string error = null;
            foreach (AsyncOperationHandle handle in operations)
            {
                if (!handle.IsValid() || handle.Status != AsyncOperationStatus.Succeeded)
                {
                    error ??= handle.IsValid() && handle.OperationException != null ? handle.OperationException.Message : "A dependency of the group operation failed";
                    continue;
                }
                handle.Acquire();
                held.Add(handle);
            }
            group.OnDestroy = () =>
            {
                foreach (AsyncOperationHandle handle in held)
                    if (handle.IsValid())
                        handle.Release();
            };
            group.Complete(result(), error == null, error);
            if (error != null && releaseDependenciesOnFailure)
            {
                foreach (AsyncOperationHandle handle in held)
                    if (handle.IsValid())
                        handle.Release();
                held.Clear();
            }
            return group.Handle;
        }
    }
}

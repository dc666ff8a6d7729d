using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// A pooled instance being loaded: the load's handle, done when the instance is ready.
    /// </summary>
    public struct PoolAsyncOperationHandle
    {
        public AsyncOperationHandle<GameObject> Handle;

        public bool IsDone => Handle.IsDone;

        public GameObject Result => Handle.Result;
    }
}

using System;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
    /// <summary>
    /// Helpers around Addressables load operations.
    /// </summary>
    public static class AddressablesUtil
    {
        /// <summary>
        /// Holds on to the load and runs onComplete when it finishes (at once when it already has);
        /// with onlyOnSuccess a failed load does not run it.
        /// </summary>
        public static void RetainAndComplete<T>(AsyncOperationHandle<T> operation, Action<AsyncOperationHandle<T>> onComplete, bool onlyOnSuccess)
        {
            Action<AsyncOperationHandle<T>> complete = op =>
            {
                if (!onlyOnSuccess || op.Status == AsyncOperationStatus.Succeeded)
                    onComplete?.Invoke(op);
            };
            if (operation.IsDone)
                complete(operation);
            else
                operation.Completed += complete;
        }
    }
}

using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
    /// <summary> Releases the loads the game started through addressables. </summary>
    public static class LocalAddressableAssetManager
    {
        /// <summary> Releases the load, once: the handle is cleared after. </summary>
        public static void Release<T>(ref AsyncOperationHandle<T> handle)
        {
            if (handle.IsValid())
            {
                Addressables.Release(handle);
            }
            handle = default;
        }
    }
}

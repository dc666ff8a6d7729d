using System;

namespace BELLENO.Core.Addressables;

public partial class AddressablesManager
{
    /// <summary>
    /// Loads the asset at the address and hands it to onLoaded when the load completes (null
    /// when it fails).
    /// </summary>
    public static void LoadAddressableAssetAsync<T>(string address, Action<T> onLoaded)
    {
        var handle = UnityEngine.AddressableAssets.Addressables.LoadAssetAsync<T>(address);
        handle.Completed += h => onLoaded?.Invoke(h.Result);
    }
}

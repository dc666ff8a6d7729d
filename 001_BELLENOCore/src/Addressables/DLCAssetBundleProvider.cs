/*
 * An AssetBundleProvider subclass that overrides Provide; the DisplayName attribute sets the name
 * shown for it when providers are picked in the Addressables settings.
 */
using DisplayName = System.ComponentModel.DisplayNameAttribute;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.ResourceManagement.ResourceLocations;
using UnityEngine.ResourceManagement.ResourceProviders;
using UnityEngine.ResourceManagement.Util;
using UnityEngine.SceneManagement;

namespace BELLENO.Core.Addressables;

[DisplayName("DLC Asset Bundle Provider")]
public class DLCAssetBundleProvider : AssetBundleProvider
{
    public override void Provide(ProvideHandle handle)
    {
    }
}

/*
 * Static entry point for Addressables scene work and preloading. Scene loads and unloads come back
 * as IAddressablesSceneOperation objects that a coroutine can yield on, and PreloadData is an
 * enumerator over a set of IPreloadedObject. Six preserved properties each expose one runtime DLC
 * path, alongside a private lookup keyed by DLCName.
 */
using System.Collections;
using System.Collections.Generic;
using CalviZa;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.AddressableAssets.ResourceLocators;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.ResourceManagement.ResourceLocations;
using UnityEngine.SceneManagement;
using UnityEngine.Scripting;

namespace BELLENO.Core.Addressables;

public partial class AddressablesManager
{
    /// <summary>
    /// Batches of preloads in flight; being static, the list is shared by every caller of the
    /// manager.
    /// </summary>
    private static List<PreloadBatchHandle> LoadingBatches;

    /// <summary>
    /// Preserve stops Unity's code stripping from removing these accessors, which matters when they
    /// are reached only by reflection or by name.
    /// </summary>
    [Preserve]
    public static string RuntimeDLCPathPreOrder
    {
        get
        {
            return null;
        }
    }

    [Preserve]
    public static string RuntimeDLCPathFutureContent
    {
        get
        {
            return null;
        }
    }

    [Preserve]
    public static string RuntimeDLCPathAsianLanguage
    {
        get
        {
            return null;
        }
    }

    [Preserve]
    public static string RuntimeDLCPathSpace
    {
        get
        {
            return null;
        }
    }

    [Preserve]
    public static string RuntimeDLCPathGhost
    {
        get
        {
            return null;
        }
    }

    [Preserve]
    public static string RuntimeDLCPathHospital
    {
        get
        {
            return null;
        }
    }

    public static IAddressablesSceneOperation LoadSceneAsync(string sceneName, LoadSceneMode loadMode)
    {
        return default;
    }

    /// <summary>
    /// Takes an earlier scene operation rather than a scene name.
    /// </summary>
    public static IAddressablesSceneOperation UnloadSceneAsync(IAddressablesSceneOperation sceneOperation)
    {
        return default;
    }

    public static IEnumerator PreloadData(HashSet<IPreloadedObject> allObjects)
    {
        return default;
    }

    [Preserve]
    private static string GetRuntimeDLCPath(DLCName dlc)
    {
        return default;
    }
}

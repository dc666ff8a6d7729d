/*
 * A load-scene operation built from an asset bundle name and a LoadSceneMode, inheriting the base
 * enumerator.
 */
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.SceneManagement;

namespace BELLENO.Core.Addressables;

public class AddressablesLoadSceneOperation : AddressablesSceneOperation
{
    public AddressablesLoadSceneOperation(string assetBundleName, LoadSceneMode loadMode)
    {
    }
}

/*
 * Base class for scene load and unload operations. Subclasses store their Addressables handle
 * through AssignHandle, and the class exposes the operation through IEnumerator so a coroutine can
 * yield on it.
 */
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.ResourceManagement.ResourceLocations;
using UnityEngine.ResourceManagement.ResourceProviders;
using UnityEngine.SceneManagement;

namespace BELLENO.Core.Addressables;

public abstract class AddressablesSceneOperation : IAddressablesSceneOperation
{
    public object Current
    {
        get ;
    }

    public AsyncOperationHandle<SceneInstance> Operation { get; private set; }

    public SceneInstance Result
    {
        get ;
    }

    /// <summary>
    /// Operation has a private setter, so subclasses pass their handle in here.
    /// </summary>
    protected void AssignHandle(AsyncOperationHandle<SceneInstance> operation)
    {
        Operation = operation;
    }

    public bool MoveNext()
    {
        return default;
    }

    public void Reset()
    {
    }

    private bool IsDone()
    {
        return default;
    }
}

/*
 * Scene operation contract: an IEnumerator for coroutines that also exposes the Addressables
 * handle and its SceneInstance.
 */
using System.Collections;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.ResourceManagement.ResourceProviders;

namespace BELLENO.Core.Addressables;

public interface IAddressablesSceneOperation : IEnumerator
{
    AsyncOperationHandle<SceneInstance> Operation { get; }

    SceneInstance Result { get; }
}

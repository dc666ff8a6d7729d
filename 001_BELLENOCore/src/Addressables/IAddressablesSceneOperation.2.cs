/*
 * Exposes an Addressables scene load's async handle together with the SceneInstance it produced.
 */
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.ResourceManagement.ResourceProviders;

namespace BELLENO.Core.Addressables
{
    public interface IAddressablesSceneOperation
    {
        AsyncOperationHandle<SceneInstance> Operation{ get; }
        public SceneInstance Result{ get; }
    }
}

/*
 * Sets up an advisor character held as male and female rig instances loaded through Addressables,
 * and exposes a RenderTexture that only this class can assign. It keeps two load handles for the
 * rig prefabs and one for an animation clip. Mesh combining is tracked through a single
 * CharacterMeshCombiner ticket, and its outcome reaches either a success callback or an error
 * callback. The class joins the game loop as an IGameSystemUpdate and IGameSystem, with OnUpdate,
 * ClearScene and Destroy as its public lifecycle methods.
 */
using I2.Loc;
using BELLENO.Core;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
    public class AdvisorCharacterScene : IGameSystemUpdate, IGameSystem
    {
        private readonly CharacterModuleConfig _characterModuleConfig;
        private readonly AdvisorCharacterConfig _advisorCharacterConfig;
        private GameObject _rootGameObject;
        private Material _characterMaterial;
        private AdvisorCharacterInstance _advisorCharacter;
        private AdvisorCharacterInstance _advisorCharacterMale;
        private AdvisorCharacterInstance _advisorCharacterFemale;
        private CharacterMeshCombiner.Ticket _ticket;
        public RenderTexture RenderTexture { get; private set; }
        private AsyncOperationHandle<GameObject> _operationHandle_Male;
        private AsyncOperationHandle<GameObject> _operationHandle_Female;
        private AsyncOperationHandle<AnimationClip> _animationClipHandle;
        private bool _hasClipToPlay;
        private bool _hasMesh;
        /// <summary>
        /// Stored as an int hash, the form Animator uses to identify states.
        /// </summary>
        private int _animatorStateHash;

        private void OnRigLoaded_Male(AsyncOperationHandle<GameObject> operationHandle)
        {
        }
        private void OnRigLoaded_Female(AsyncOperationHandle<GameObject> operationHandle)
        {
        }
        public void Destroy()
        {
        }
        private void FreeMeshCombineTicket()
        {
        }
        public void OnUpdate()
        {
        }
        public void ClearScene()
        {
        }
        public void SetCharacterWithAnimation(CharacterModule module, AssetReferenceT<AnimationClip> animationClip)
        {
        }
        private void OnMeshCombineError(CharacterMeshCombiner.Ticket ticket)
        {
        }
        private void OnMeshCombineSuccessful(CharacterMeshCombiner.Ticket ticket)
        {
        }
        /// <summary>
        /// Groups the data for one rig: rig info, root bone, skinned mesh renderer, animator with
        /// its override controller, and bind-pose matrices.
        /// </summary>
        private class AdvisorCharacterInstance
        {
            public CharacterModuleUtils.RigInfo RigInfo;
            public Transform RootBone;
            public SkinnedMeshRenderer SkinnedMeshRenderer;
            public Animator Animator;
            public AnimatorOverrideController AnimatorOverrideController;
            public Matrix4x4[] BindPoses;
        }
    }
}

/*
 * MonoBehaviour that sits on an arrival vehicle. It offers a Start method and an Is query for each
 * of three phases: arrival, drop-off and departure. It holds an Animator, get-out
 * AnimationDefinitions and a spawn point, all set in the Inspector. It keeps handles to loaded
 * AnimationClips and a list of cached names. Unity drives Awake and OnDestroy, and draws the
 * gizmos only in the editor.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;
using BELLENO.Core.Utils;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.ResourceProviders;

namespace JALTETOR
{
    public class ArrivalVehicleComponent : MonoBehaviour
    {
        /// <summary>
        /// String constants named after the three vehicle phases.
        /// </summary>
        private const string StateArrive = "Arrive";
        private const string StateDropOff = "DropOff";
        private const string StateDepart = "Depart";
        
        /// <summary>
        /// SerializeField lets Unity show this private field in the Inspector and save it with the
        /// object.
        /// </summary>
        [SerializeField]
        private Animator _animator;
        
        [SerializeField]
        private AnimationDefinition[] _animGetOut;
        
        [SerializeField]
        private Transform _spawnPoint;

        /// <summary>
        /// Each AsyncOperationHandle keeps its AnimationClip referenced until it is released.
        /// </summary>
        private List<AsyncOperationHandle<AnimationClip>> _anims;

        private List<string> _cachedAnims;

        /// <summary>
        /// Static and not readonly, so a single value is shared by every vehicle component.
        /// </summary>
        private static float SPAWN_POINT_SIZE;
        
        public Transform SpawnPoint => null;

        public bool IsReady
        {
            get
            {
                return false;
            }
        }

        private void Awake()
        {
            
        }
        
        public void StartArrival()
        {
            
        }
        
        public bool IsArriving()
        {
            return false;
        }
        
        public void StartDropOff()
        {
            
        }

        public bool IsDroppingOff()
        {
            return false;
        }
        
        public void StartDeparture()
        {
            
        }

        public bool IsDeparting()
        {
            return false;
        }
        
        private void OnDestroy()
        {
            
        }
        
        public AnimationDefinition GetCharacterArriveAnim()
        {
            return null;
        }
        
        private void PreloadCharacterArriveAnims()
        {
            
        }
        
        private void DereferenceCharacterArriveAnims()
        {
            
        }
        
        /// <summary>
        /// Unity calls this only in the editor, and only while the object is selected.
        /// </summary>
        private void OnDrawGizmosSelected()
        {
            
        }
    }
}

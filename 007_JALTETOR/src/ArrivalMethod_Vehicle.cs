/*
 * Vehicle-based ArrivalMethod that moves through three phases held in _state: arriving, drop-off
 * and departing. It keeps its vehicle definition, a list of ArrivalVehicleComponent instances, an
 * Addressables handle for loading several GameObjects at once, and the vehicle currently in use.
 * It also records an owning item entity, a root transform and the character currently being
 * handled. Besides the abstract members, it overrides Contains, IsCharacterArriving, Destroy and
 * Cancel from the base.
 */
using System.Collections;
using System.Collections.Generic;
using JALTETOR.CharacterEvents;
using Unity.Entities;
using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    public class ArrivalMethod_Vehicle : ArrivalMethod
    {
        /// <summary>
        /// ArrivalVehicleComponent offers a Start method and an Is query for each of these three
        /// phases.
        /// </summary>
        private enum EState
        {
            Arriving,
            DropOff,
            Departing
        }
        
        private readonly ArrivalMethodDefinition_Vehicle _definition;
        
        private readonly List<ArrivalVehicleComponent> _vehicles;
        
        /// <summary>
        /// Addressables returns this handle type when it loads a list of assets in one operation,
        /// and the loaded assets stay referenced until the handle is released.
        /// </summary>
        private AsyncOperationHandle<System.Collections.Generic.IList<GameObject>> _operation;
        
        private ArrivalMethod_Vehicle.EState _state;
        
        private ArrivalVehicleComponent _activeVehicle;
        
        private Entity _owningItemEntity;
        
        private Transform _rootTransform;
        
        /// <summary>
        /// Holds a single character, which is separate from the base class's set of characters and
        /// its pending list.
        /// </summary>
        private CharacterInstance _currentCharacter;

        private void LoadVehicles()
        {
            
        }
        
        private void OnVehicleLoaded(GameObject gameObject)
        {
            
        }

        private bool IsVehicleLoadComplete()
        {
            return false;
        }

        public override void Update()
        {
            
        }
        
        private void InitialiseVehicle()
        {
            
        }
        
        protected override void OnSpawn(bool ignoreCharacterReady = false)
        {
            
        }

        public override bool IsActive()
        {
            return false;
        }

        public override bool IsAvailable()
        {
            return false;
        }

        public override bool HasCapacity()
        {
            return false;
        }

        public override bool Contains(CharacterInstance character)
        {
            return false;
        }
        
        public override bool IsCharacterArriving(CharacterInstance character)
        {
            return false;
        }
        
        public override void Destroy()
        {
            
        }
        
        public override void Cancel()
        {
            
        }
    }
}

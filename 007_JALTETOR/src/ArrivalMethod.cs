/*
 * Abstract base for the ways a character can arrive, derived from MustCallDestroy and tied to an
 * ECS Entity and an ArrivalMethodDefinition. Subclasses supply Update, OnSpawn and the IsActive,
 * HasCapacity and IsAvailable checks. The base keeps a set of characters and an ordered pending
 * list. Schedule goes through the virtual Add, and OnArrive takes a character off the pending
 * list, whose count NumArrivingCharacters reports.
 */
using System.Collections.Generic;
using JALTETOR.CharacterEvents;
using JALTETOR.Save;
using BELLENO.Core.Utils;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    public abstract class ArrivalMethod : MustCallDestroy
    {
        public readonly Entity Entity;
        public readonly ArrivalMethodDefinition Definition;
        
        /// <summary>
        /// Because this is a HashSet, adding a character that is already present has no effect.
        /// </summary>
        protected readonly HashSet<CharacterInstance> _characters = new HashSet<CharacterInstance>();
        
        /// <summary>
        /// Because this is a List, it keeps insertion order and can hold the same character more
        /// than once.
        /// </summary>
        protected readonly List<CharacterInstance> _pending = new List<CharacterInstance>();
        
        public bool IsEnabled;
        
        public int NumArrivingCharacters => _pending.Count;
        
        public Unity.Mathematics.float3 Position { get; }

        public abstract void Update();
        
        public void Save(ref ArrivalMethodSaveData saveData)
        {
            
        }

        public void Load(in ArrivalMethodSaveData saveData, CharacterManager characterManager, PermissiveMode permissiveMode)
        {
            
        }
        
        public virtual bool IsCharacterArriving(CharacterInstance character)
        {
            return false;
        }
        
        public override void Destroy()
        {
            
        }
        
        public virtual void Cancel()
        {
            
        }
    
        private void OnStudentDestroyed(CharacterEvents.Student.Destroyed e)
        {
            
        }
        
        protected CharacterInstance GetCharacter(bool ignoreCharacterReady)
        {
            return null;
        }
        
        protected abstract void OnSpawn(bool ignoreCharacterReady = false);
        
        public abstract bool IsActive();
        
        public abstract bool HasCapacity();

        public abstract bool IsAvailable();
        
        public virtual void Add(CharacterInstance character)
        {
            
        }
        
        protected static CharacterInstance SpawnCharacter(CharacterInstance character, Vector3 position, Quaternion rotation)
        {
            return null;
        }
        
        protected void EnableCharacter(CharacterInstance character, Vector3 position)
        {
            
        }
        
        /// <summary>
        /// Queues the character to arrive by this method.
        /// </summary>
        public void Schedule(CharacterInstance character, float delay = 0f, UnityEngine.Vector3? destination = null)
        {
            // Scheduling goes through the virtual Add, so a subclass that overrides Add decides
            // how a character is taken in.
            Add(character);
        }

        /// <summary>
        /// This method when it is the variant of the definition index asked for (-1 asks for any).
        /// </summary>
        public ArrivalMethod this[int definitionID] => definitionID < 0 || Definition == null || Definition.DefinitionID == definitionID ? this : null;

        /// <summary>
        /// The character has arrived; it is no longer waiting.
        /// </summary>
        public virtual void OnArrive(CharacterInstance character)
        {
            // List.Remove drops only the first match and does nothing if the character is absent,
            // so NumArrivingCharacters falls by at most one per call.
            _pending.Remove(character);
        }

        public virtual void OnArrive(CharacterInstance character, UnityEngine.Vector3 destination)
        {
            // Delegates to the one-argument overload, so an override of that overload also takes
            // effect through this one unless this one is overridden as well.
            OnArrive(character);
        }

        public virtual bool Contains(CharacterInstance character)
        {
            return false;
        }

        public bool IsBeingDestroyed;
        public bool IsCompatible(object arg0) => default;
        public void OnTimelineUpdated(int arg0, int arg1, int arg2) { }
        public void OnUpdate() { }
        public bool SaveToWeb;
        public bool SupportsMultipleArrivalsFromOneDestination;
        public bool Validate(CharacterInstance arg0) => default;
    }
}

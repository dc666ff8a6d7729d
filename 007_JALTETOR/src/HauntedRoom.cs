/*
 * Tracks one haunted room: its definition, the room it sits in, a haunting level, one instance per
 * effect, and the characters it has affected. Load restores the level and the affected characters,
 * then builds one effect instance per definition effect. Save writes each instance's state back in
 * the same order. Destroy undoes character effects, tears down every instance and makes the
 * affected characters visible again. A definition database alongside looks definitions up by id
 * and type.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Unity.Entities;
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using UnityEngine;
using CalviZa;
using BELLENO.Core.Logging;
using Unity.Collections;
using Unity.Mathematics;

namespace JALTETOR
{
    public class HauntedRoomDatabase : DefinitionDatabase<HauntedRoomDefinition>
    {
        /// <summary>
        /// Performs the same lookup as TryFind but logs an error when nothing matches; it still
        /// returns null in that case.
        /// </summary>
        public T Find<T>(int id) where T : HauntedRoomDefinition
        {
            var e = TryFind<T>(id);
            if (e == null)
                Log.Error($"Tried to get an haunted room definition that didn't exist: [{id}].");
            
            return e;
        }

        /// <summary>
        /// The definition of type T with the given id, or null.
        /// </summary>
        public T TryFind<T>(int id) where T : HauntedRoomDefinition
        {
            // Null is also returned when the id exists but its definition is not of type T.
            return TryGetValue(id, out var definition) ? definition as T : null;
        }
    }
    
    public partial class HauntedRoom
    {   
        public HauntedRoomDefinition Definition { get; }
        public RoomInstance Room { get; set; }
        public float Level { get; set; }
        /// <summary>
        /// Level as a share of the room faction's haunting amount, so 30 of 120 gives 0.25; the
        /// value is 0 when there is no room.
        /// </summary>
        public float LevelPercent => Room != null ? (Level / Room.FactionData.HauntingAmount) : 0.0f;
        
        private HauntedEffect.Instance[] _effects;
        private HashSet<CharacterInstance> _charactersEffected;
        
        /// <summary>
        /// A static scratch list shared by all rooms and emptied after each use in
        /// RemoveCharacterEffects.
        /// </summary>
        private static List<CharacterInstance> _charactersToRemove = new List<CharacterInstance>();

        public void Destroy()
        {
            // Remove residual effects
            RemoveCharacterEffects(null);
            
            // Destroy event instances
            if (_effects != null)
            {
                for (var i = 0; i < _effects.Length; ++i)
                {
                    _effects[i].Destroy();
                    _effects[i] = null;
                }

                _effects = null;
            }

            // CharacterRestore
            if (_charactersEffected != null)
            {
                foreach (var character in _charactersEffected)
                    character.SetVisible(true);
            }
        }
        public void Save(ref HauntedRoomSaveData saveData)
        {
            // Save instances
            if (_effects != null)
            {
                // Entries line up with _effects by index, which Load relies on when it hands entry
                // i back to definition effect i.
                saveData.Effects = new HauntedEffect.SaveData[_effects.Length];
                for (var i = 0; i < _effects.Length; ++i)
                    saveData.Effects[i] = _effects[i].Save();
            }
        }
        
        public void Load([In] ref HauntedRoomSaveData saveData, ManagedEntityDictionary managedEntities)
        {
            Level = saveData.Level;
            if (saveData.CharactersEffected != null)
            {
                foreach (var id in saveData.CharactersEffected)
                    if (managedEntities.TryGetValue(id, out CharacterInstance character))
                        _charactersEffected.Add(character);
            }

            // Each effect instance is made again from its saved state, in the order Save wrote them.
            var effects = Definition?.Effects ?? System.Array.Empty<HauntedEffect>();
            // When saved effects are present, they must have at least as many entries as the
            // definition has effects.
            _effects = new HauntedEffect.Instance[effects.Length];
            for (var i = 0; i < effects.Length; ++i)
                _effects[i] = effects[i].Create(Room, saveData.Effects?[i]);
        }
         
        public void Update(float deltaTime)
        {
        }
        
        void ApplyCharacterEffects()
        {
        }
        
        private void RemoveCharacterEffects(CharacterInstance character)
        {
            foreach (var t in _charactersEffected)
            {
                // A null character matches every entry, which is how Destroy clears all of them.
                if (character != null && t != character)
                    continue;

                // Only characters currently in this room, judged by matching x and z origins, are
                // made to leave it.
                if (t.HasRoom && math.all(t.RoomOrigin.xz == Room.Origin.xz))
                {
                    Scene.ExitRoom(Room, t);
                }
                
                t.SetVisible(true);
                _charactersToRemove.Add(t);
            }

            // Removal waits until after the loop because a HashSet cannot change while it is being
            // enumerated.
            for (var i = 0; i < _charactersToRemove.Count; ++i)
                _charactersEffected.Remove(_charactersToRemove[i]);

            _charactersToRemove.Clear();
        }
        
        private void ApplyCharacterAttributes()
        {
        }
        
        static bool CanCharacterBeScared(Entity entity)
        {
            return true;
        }

        public void OnComplete()
        {
            Definition.DisallowSpawning = false;
            
            Room.Save(null);
        }
    }
}

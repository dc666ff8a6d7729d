/*
 * Links integer IDs and ECS entities to their managed objects. Two ID dictionaries split level
 * from metagame by the sign of the ID, and two entity-keyed dictionaries choose their side by the
 * sign of the owner's ID. ECManagedEntityRef is the component an entity carries to reach its
 * object, either directly through Ref or by resolving ID through the directory. The dictionaries
 * are created before the first scene loads, and on level or metagame exit debug builds warn about
 * registered objects whose entity has vanished without being cleared.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using BELLENO.Core.Logging;
using BELLENO.Core.Utils;
using Unity.Entities;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Object = UnityEngine.Object;

namespace BELLENO.Core.Entities
{
    /// <summary>
    /// Primarily, this component is responsible for the functionality of using references instead of int ids for <see cref="Entity"/>s.
    /// </summary>
    public struct ECManagedEntityRef : IComponentData
    {
        /// <summary>
        /// A default-constructed ref has ID 0, which the directory treats as "no entry".
        /// </summary>
        public int ID { get; }

        public ECManagedEntityRef(ManagedEntity managedEntity)
        {
            ID = managedEntity.ID;
            // Ref starts out null, so lookups go through the directory by ID until someone sets
            // Ref.
            Ref = null;
        }

        /// <summary>
        /// The managed object of an entity that has no directory id (an objective, a behaviour).
        /// </summary>
        public object Ref { get; set; }

        /// <summary>
        /// The managed object behind this entity, null once it is gone.
        /// </summary>
        public ManagedEntity Managed => Get(out ManagedEntity managed) ? managed : null;

        /// <summary>
        /// The entity of the managed object, the author of the messages sent about it.
        /// </summary>
        public Entity Author => Managed?.Entity ?? Entity.Null;

        /// <summary>
        /// The entity the managed object lives on; Entity.Null when the reference is unset.
        /// </summary>
        public Entity entity => Managed?.Entity ?? Entity.Null;

        /// <summary>
        /// The object behind this entity: the one held in Ref, else the directory's entry for ID.
        /// </summary>
        public bool Get<T>(out T result) where T : class
        {
            // Ref wins when it already holds a T. The directory is consulted only otherwise, and
            // its entry is cast with "as", so an entry of the wrong type gives false rather than
            // throwing.
            result = Ref as T;
            if (result != null)
                return true;
            if (ManagedEntityDirectory.TryGetReference<ManagedEntity>(ID, out var managed))
                result = managed as T;
            return result != null;
        }

        /// <summary>
        /// The object behind this entity as T (null if none); the handle keeps the id it was found by.
        /// </summary>
        public T GetComponent<T>(ref int handle) where T : class
        {
            // The handle is set to ID even when nothing is found.
            handle = ID;
            Get<T>(out T result);
            return result;
        }
    }
    
    public static class ManagedEntityDirectory
    {
        /// <summary>
        /// Level ids count up from 1 and metagame ids count down from -1, so the sign alone
        /// tells the context.
        /// </summary>
        public static int NextLevelID = 1;
        public static int NextMetagameID = -1;
        /// <summary>
        /// These two are keyed by ID, while the two below are keyed by Entity.
        /// </summary>
        private static Dictionary<int, ManagedEntity> _lookupLevel;
        private static Dictionary<int, ManagedEntity> _lookupMetagame;
        private static Dictionary<Unity.Entities.Entity, ManagedEntity> _lookupEntityLevel; 
        private static Dictionary<Unity.Entities.Entity, ManagedEntity> _lookupEntityMetagame;
        
        /// <summary>
        /// Runs before the first scene loads, preallocating each dictionary for Char.MaxValue
        /// (65535) entries. All copes with dictionaries that are still null.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void OnBoot()
        {
            _lookupLevel = new Dictionary<int, ManagedEntity>(Char.MaxValue);
            _lookupMetagame = new Dictionary<int, ManagedEntity>(Char.MaxValue);
            _lookupEntityLevel = new Dictionary<Unity.Entities.Entity, ManagedEntity>(Char.MaxValue);
            _lookupEntityMetagame = new Dictionary<Unity.Entities.Entity, ManagedEntity>(Char.MaxValue);
        }
        
        public static int LookUpMetagameCount => _lookupMetagame.Count;
        /// <summary>
        /// Zero counts as a level ID here, but every caller filters out 0 first.
        /// </summary>
        private static bool IsMetagameID(int id) => id < 0;
        
        /// <summary>
        /// Post-increment and post-decrement hand out the current value, e.g. the first level id is
        /// 1 and the first metagame id is -1.
        /// </summary>
        public static int GetNextID(EManagedEntityContext context) => context switch
        {
            EManagedEntityContext.Unknown => BELLENO.Core.Singleton.Throw<ArgumentOutOfRangeException, int>($"Unknown Context"),
            EManagedEntityContext.Level => NextLevelID++,
            EManagedEntityContext.Metagame => NextMetagameID--,
            _ => BELLENO.Core.Singleton.Throw<ArgumentOutOfRangeException, int>($"Unhandled Context {context}")
        };

        /// <summary>
        /// Zero always fails. Otherwise the sign picks the dictionary, for example -3 searches the
        /// metagame one. The direct cast to T throws InvalidCastException if the entry isn't a T.
        /// </summary>
        public static bool TryGetReference<T>(int id, out T result)
            where T : ManagedEntity
        {
            if (id == 0)
            {
                result = default;
                return false;
            }

            var lookUp = IsMetagameID(id) ? _lookupMetagame : _lookupLevel;
            if (lookUp.TryGetValue(id, out ManagedEntity refMonoBehaviour))
            {
                result = (T)refMonoBehaviour;
                return true;
            }

            result = default;
            return false;
        }
        
        /// <summary>
        /// Every registered entity, level ones first.
        /// </summary>
        public static IEnumerable<ManagedEntity> All => System.Linq.Enumerable.Concat(_lookupLevel?.Values ?? (IEnumerable<ManagedEntity>)System.Array.Empty<ManagedEntity>(), _lookupMetagame?.Values ?? (IEnumerable<ManagedEntity>)System.Array.Empty<ManagedEntity>());

        public static void AddReference(ManagedEntity reference)
        {
            int id = reference.ID;
            // Entity.Null.Index is 0, so both tests skip ID 0, which is never handed out.
            if (id == Entity.Null.Index || id == 0) return;

            var lookUp = IsMetagameID(id) ? _lookupMetagame : _lookupLevel;
            // A duplicate ID trips the assert, and Dictionary.Add then throws ArgumentException.
            Debug.Assert(!lookUp.ContainsKey(id), $"Did you destroy {reference}?");
            lookUp.Add(id, reference);
        }

        public static void RemoveReference(ManagedEntity reference)
        {
            int id = reference.ID;
            if (id == Entity.Null.Index || id == 0) return;

            var lookUp = IsMetagameID(id) ? _lookupMetagame : _lookupLevel;
            // Removing an ID that isn't present does nothing.
            lookUp.Remove(id);
        }

        public static void VerifyOnLevelExit()
        {
            // On level exit both entity lookups are checked, after jobs are completed; on metagame
            // exit only the metagame lookup is checked.
            VerifyNoDestroyedEntitiesExist();
        }

        public static void VerifyOnMetagameExit()
        {
            VerifyNoDestroyedEntitiesExistInMetagameLookup();
        }

        private static void VerifyNoDestroyedEntitiesExist()
        {
            // Finishes outstanding jobs before the checks read entity state.
            EntityManager.Active.CompleteAllJobs();
            VerifyNoDestroyedEntitiesExistInLevelLookup();
            VerifyNoDestroyedEntitiesExistInMetagameLookup();
        }

        private static void VerifyNoDestroyedEntitiesExistInLevelLookup()
        {
            // The check runs only in debug builds, and so do the warnings.
            if (Debug.isDebugBuild) VerifyNoDestroyedEntitiesExistInEntityLookup(_lookupEntityLevel);
        }

        private static void VerifyNoDestroyedEntitiesExistInMetagameLookup()
        {
            if (Debug.isDebugBuild) VerifyNoDestroyedEntitiesExistInEntityLookup(_lookupEntityMetagame);
        }

        private static void VerifyNoDestroyedEntitiesExistInEntityLookup(Dictionary<Unity.Entities.Entity, ManagedEntity> lookupEntity)
        {
            var df = default(StringBuilder)!;
            foreach (var managedEntity in lookupEntity.Values)
            {
                var entity = managedEntity.Entity;
                var exists = EntityManager.Active.Exists(entity);
                // Entity.Null is skipped because DestroyNoEntity leaves that value behind. Only
                // entries pointing at an entity that is gone are reported.
                if (!exists && entity != Unity.Entities.Entity.Null)
                {
                    // A builder is taken from the pool only when the first problem is found, and
                    // it goes back after ToString. One warning then carries one line per entry,
                    // for example "{Crate}(id 5) Entity=(42:1)".
                    df ??= StringBuilderPool.Get();
                    df.Append($"{managedEntity} Entity={entity.DebugString()}");
                    df.Append('\n');
                }
            }

            if (df != null)
            {
                var str = df.ToString();
                StringBuilderPool.Release(df);
                Debug.LogWarning(str);
            }
        }

        public static bool TryGetReference<T>(Unity.Entities.Entity entity, out T result)
            where T : ManagedEntity
        {
            // Null and index-0 entities fail at once. Otherwise the level side is searched before
            // the metagame side, with the same throwing cast as the ID lookup.
            if (entity == Unity.Entities.Entity.Null || entity.Index == 0)
            {
                result = default;
                return false;
            }

            if (_lookupEntityLevel.TryGetValue(entity, out ManagedEntity refMonoBehaviour)
                || _lookupEntityMetagame.TryGetValue(entity, out refMonoBehaviour))
            {
                result = (T)refMonoBehaviour;
                return true;
            }

            result = default;
            return false;
        }

        private static Dictionary<Unity.Entities.Entity, ManagedEntity> GetLookUp(ManagedEntity reference)
        {
            // The sign of the owner's ID decides the side, not anything about the entity itself.
            return IsMetagameID(reference.ID) ? _lookupEntityMetagame : _lookupEntityLevel;
        }

        public static void AddEntityManagedRef(this ManagedEntity reference)
        {
            var lookUp = GetLookUp(reference);
            Unity.Entities.Entity entity = reference.Entity;
            // Keyed by the current Entity, so this must run after Entity has been assigned. A
            // second object on the same entity fails TryAdd.
            if (!lookUp.TryAdd(entity, reference))
            {
                string msg = "Attempted to add a ManagedEntity with the same Entity ID. Contact Support: ";
                // The message names an attached Unity object when the entity has one with a name,
                // and is then passed to Singleton.Throw with ApplicationException.
                if (reference.Entity.TryGetComponentObject(out Object obj))
                {
                    if (obj is { name: { } objName })
                    {
                        msg += $"{objName}, {reference}";
                    }
                }

                BELLENO.Core.Singleton.Throw<ApplicationException>(msg);
            }
        }
        
        public static void AddEntityManagedRef(this ManagedEntity reference, EntityBuilder entityBuilder)
        {
            var lookUp = GetLookUp(reference);
            Unity.Entities.Entity entity = reference.Entity;
            // Same duplicate rule; the message identifies the builder through its DebugString
            // instead.
            if (!lookUp.TryAdd(entity, reference))
            {
                string msg = "Attempted to add a EntityBuilder with the same Entity ID. Contact Support: ";
                msg += $"{entityBuilder.DebugString()}, {reference}";
                BELLENO.Core.Singleton.Throw<ApplicationException>(msg);
            }
        }
        
        public static void RemoveEntityManagedRef(this ManagedEntity reference)
        {
            var lookUp = GetLookUp(reference);
            // Removes by the current Entity; run it before Entity is reset, as DestroyNoEntity
            // does.
            lookUp.Remove(reference.Entity);
        }
    }
}

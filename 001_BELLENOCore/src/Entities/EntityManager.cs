/*
 * Wraps the ECS entity manager of Unity's default world in static helpers and extension methods on
 * Entity, so callers can read, write, add and remove components, buffers and attached objects
 * without fetching the manager themselves. Nearly every member goes through Active, which reads
 * World.DefaultGameObjectInjectionWorld on each access, so the default world must exist when they
 * run. Alongside these sit a per-type registry of live managed instances, a pooled array for
 * building single-type ComponentTypes, naming helpers used by log messages, and small search
 * helpers for DynamicBuffer and for the lookup structs that systems hand out.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BELLENO.Core.Logging;
using BELLENO.Core.Utils;
using Unity.Collections;
using Unity.Entities;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace BELLENO.Core.Entities
{
    public static class EntityManager
    {
        /// <summary>
        /// Raised when the level's outline of features changes.
        /// </summary>
        public static event Action OnOutlinerChange;

        static EntityManager()
        {
            // The pool supplies the one-element arrays that RemoveComponent<T> and
            // RemoveComponentSafe<T> build their ComponentTypes from, and those methods give each
            // array back afterwards.
            _componentTypeArrayPool = new ArrayPool<ComponentType>();
        }

        private static ArrayPool<ComponentType> _componentTypeArrayPool;

        /// <summary>
        /// Nothing is cached: if the default world is replaced, the next access already returns the
        /// new one.
        /// </summary>
        public static global::Unity.Entities.World World => global::Unity.Entities.World.DefaultGameObjectInjectionWorld;

        /// <summary>
        /// Every call re-reads the default world, so code that holds on to this value keeps the
        /// manager of the world that was current when it was read.
        /// </summary>
        public static Unity.Entities.EntityManager Active => global::Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager;

        /// <summary>
        /// Each key is the T used at registration, and its value is the List&lt;T&gt; for that T,
        /// so an instance registered as a base type is found only under that base type.
        /// </summary>
        private static readonly Dictionary<Type, object> _instancesByType = new Dictionary<Type, object>();

        private static List<T> InstancesOf<T>() where T : class
        {
            // Creates an empty list on first use, so GetInstances on a type that was never
            // registered returns an empty list rather than null. The cast below holds because only
            // this method stores values.
            if (!_instancesByType.TryGetValue(typeof(T), out var list))
                _instancesByType[typeof(T)] = list = new List<T>();
            return (List<T>)list;
        }

        /// <summary>
        /// Adds a live managed instance to the registry of its type; registering twice keeps one entry.
        /// </summary>
        public static void Register<T>(T instance) where T : class
        {
            var list = InstancesOf<T>();
            // Null is ignored, and Contains (a linear scan) stops a second registration of the
            // same instance from adding a duplicate.
            if (instance != null && !list.Contains(instance))
                list.Add(instance);
        }

        public static void Deregister<T>(T instance) where T : class
        {
            // Since Register keeps a single entry, one Remove drops the instance completely; an
            // instance that was never registered is a no-op.
            InstancesOf<T>().Remove(instance);
        }

        /// <summary>
        /// The instances registered under T, in registration order.
        /// </summary>
        public static IReadOnlyList<T> GetInstances<T>() where T : class => InstancesOf<T>();

        /// <summary>
        /// Names the new entity as the prefix, a space, then the id, falling back to the entity
        /// index. For example, prefix "Unit" with id 7 gives "Unit 7", and with no id and index 42
        /// it gives "Unit 42".
        /// </summary>
        public static Entity CreateEntity(string prefix, [Optional] int? id)
        {
            var entity = Active.CreateEntity();
            var gidText = id != null ? id.Value.ToString() : entity.Index.ToString();
            Active.SetName(entity, prefix + " " + gidText);
            return entity;
        }

        public static Entity CreateEntity(EntityArchetype archetype, string prefix, [Optional] int? id)
        {
            var entity = Active.CreateEntity(archetype);
            var gidText = id != null ? id.ToString() : entity.Index.ToString();
            Active.SetName(entity, prefix + " " + gidText);
            return entity;
        }

        /// <summary>
        /// Returns a placeholder instead of letting the ArgumentException escape when the manager
        /// rejects the entity, for example after it has been destroyed.
        /// </summary>
        public static string GetName(this Entity entity)
        {
            try
            {
                return Active.GetName(entity);
            }
            catch (ArgumentException)
            {
                return "<Name Probably destroyed>";
            }
        }
        /// <summary>
        /// Returns the same text as GetName, which for entities made by CreateEntity is the prefix
        /// followed by the id or index.
        /// </summary>
        public static string GetIDText(this Entity entity)
        {
            try
            {
                return Active.GetName(entity);
            }
            catch (ArgumentException)
            {
                return "<Name Probably destroyed>";
            }
        }
        public static bool Exists(this Entity entity)
        {
            return Active.Exists(entity);
        }

        /// <summary>
        /// Destroys the entity in the given manager, if it still exists there.
        /// </summary>
        public static void SafeDestroy(this Entity entity, Unity.Entities.EntityManager entityManager)
        {
            // Works on the manager it is given rather than on Active, so it can target entities of
            // any world.
            if (entityManager.Exists(entity))
                entityManager.DestroyEntity(entity);
        }

        /// <summary>
        /// The entity's index and version, with its name while it exists, for log messages.
        /// </summary>
        public static string DebugString(this Entity entity)
        {
            // For a live entity named "Unit 7" with index 42 and version 1 this gives "Unit 7
            // (42:1)". Once the entity is gone it gives only "(42:1)".
            return Active != null && Active.Exists(entity) ? $"{entity.GetName()} ({entity.Index}:{entity.Version})" : $"({entity.Index}:{entity.Version})";
        }

        /// <summary>
        /// Removes those of the component types that the entity has, and leaves it alone when it no
        /// longer exists.
        /// </summary>
        public static void RemoveComponentSafe(this Unity.Entities.EntityManager entityManager, Entity entity, ComponentTypes types)
        {
            // Leaves a destroyed entity alone instead of passing it to HasComponent.
            if (!entityManager.Exists(entity))
                return;
            // Removes the types one at a time and only after checking each one. For example, with
            // types {A, B} on an entity that holds only B, just B is removed.
            for (int i = 0; i < types.Length; i++)
                if (entityManager.HasComponent(entity, types.GetComponentType(i)))
                    entityManager.RemoveComponent(entity, new ComponentTypes(types.GetComponentType(i)));
        }

        public static void SetEnabled(this Entity entity, bool enabled)
        {
            Active.SetEnabled(entity, enabled);
        }

        public static bool IsEnabled(this Entity entity)
        {
            return Active.IsEnabled(entity);
        }

        /// <summary>
        /// The entity's position (its Translation).
        /// </summary>
        public static Unity.Mathematics.float3 GetPosition(this Entity entity)
        {
            // Reads the Translation component, so the entity needs one.
            return Active.GetComponentData<Unity.Transforms.Translation>(entity).Value;
        }

        /// <summary>
        /// The entity's component, by reference: writes through it land in the entity.
        /// </summary>
        public static ref T GetComponentDataAsRef<T>(this Entity entity)
            where T : struct, IComponentData
        {
            // The reference points into the entity's chunk storage. Keep it only until the next
            // structural change, because that can move the data.
            return ref Active.GetComponentDataRW<T>(entity).ValueRW;
        }

        public static bool HasComponent<T>(this Entity entity)
            where T : struct, IComponentData
        {
            return Active.HasComponent<T>(entity);
        }

        /// <summary>
        /// Writes the component's value on the entity, which must already hold one.
        /// </summary>
        public static void Set<T>(this Entity entity, T data)
            where T : struct, IComponentData
        {
            // The component must already be on the entity; use SetComponentDataSafe when it might
            // not be there.
            Active.SetComponentData(entity, data);
        }

        extension(Entity entity)
        {
            /// <summary> The entity manager of the world the entities live in. </summary>
            public Unity.Entities.EntityManager Manager => Active;
        }

        public static void AddComponentData<T>(this Entity entity, T data)
            where T : struct, IComponentData
        {
            // Checks that the entity still exists, with its debug string as the message, before
            // adding the component.
            Debug.Assert(Active.Exists(entity), entity.DebugString());
            Active.AddComponentData(entity, data);
        }

        public static void AddComponentDataSafe<T>(this Entity entity, T data)
            where T : struct, IComponentData
        {
            // Overwrites the value when the entity has the component and adds it otherwise, so the
            // caller needn't know which case applies.
            if (Active.HasComponent<T>(entity))
            {
                Active.SetComponentData(entity, data);
            }
            else
            {
                Active.AddComponentData(entity, data);
            }
        }

        /// <summary>
        /// The entity's buffer of T, added first when the entity has none.
        /// </summary>
        public static DynamicBuffer<T> EnsureHasComponent<T>(Entity entity)
            where T : struct, IBufferElementData
        {
            // A buffer created by AddBuffer starts empty.
            return Active.HasComponent<T>(entity) ? Active.GetBuffer<T>(entity) : Active.AddBuffer<T>(entity);
        }

        public static T GetComponentData<T>(this Entity entity)
            where T : struct, IComponentData
        {
            return Active.GetComponentData<T>(entity);
        }

        public static void SetComponentData<T>(this Entity entity, T data)
            where T : struct, IComponentData
        {
            Active.SetComponentData(entity, data);
        }

        public static bool TryGetComponentData<T>(this Entity entity, out T component)
            where T : struct, IComponentData
        {
            // Checks existence first so that a destroyed entity gives false instead of reaching
            // HasComponent. On every false path the component is left at its default.
            if (Active.Exists(entity))
            {
                if (Active.HasComponent<T>(entity))
                {
                    component = Active.GetComponentData<T>(entity);
                    return true;
                }

                component = default;
                return false;
            }

            component = default;
            return false;
        }

        public static RefRW<T> GetComponentRW<T>(this Entity entity)
            where T : struct, IComponentData
        {
            return Active.GetComponentDataRW<T>(entity);
        }

        public static bool TryGetComponentRW<T>(this Entity entity, out RefRW<T> component)
            where T : struct, IComponentData
        {
            // Needs both existence and the component before handing out a writable handle;
            // otherwise it returns the default RefRW.
            if (Active.Exists(entity) && Active.HasComponent<T>(entity))
            {
                component = Active.GetComponentDataRW<T>(entity);
                return true;
            }

            component = default;
            return false;
        }
        public static void SetComponentDataSafe<T>(this Entity entity, T data)
            where T : struct, IComponentData
        {
            if (Active.HasComponent<T>(entity))
            {
                Active.SetComponentData(entity, data);
            }
            else
            {
                Active.AddComponentData(entity, data);
            }
        }
        public static void SetComponentDataSafe<T>(this EntityCommandBuffer commandBuffer, Entity entity, T data)
            where T : struct, IComponentData
        {
            // Only records an add of the component with this value in the command buffer; it takes
            // effect when the buffer is played back.
            commandBuffer.AddComponent(entity, data);
        }

        public static void RemoveComponent<T>(this Entity entity)
        {
            var entityManager = Active;
            // A pooled one-element array holding typeof(T), converted to a ComponentType, builds
            // the ComponentTypes set, and the array goes back to the pool after the removal.
            ComponentType[] componentTypeArray = _componentTypeArrayPool.Allocate(1);
            componentTypeArray[0] = typeof(T);
            entityManager.RemoveComponent(entity, new ComponentTypes(componentTypeArray));
            _componentTypeArrayPool.Free(componentTypeArray);
        }

        public static void RemoveComponentSafe<T>(this Entity entity)
        {
            var entityManager = Active;
            ComponentType[] componentTypeArray = _componentTypeArrayPool.Allocate(1);
            componentTypeArray[0] = typeof(T);
            // Goes through the checking overload, so a missing entity or a missing T is a no-op.
            entityManager.RemoveComponentSafe(entity, new ComponentTypes(componentTypeArray));
            _componentTypeArrayPool.Free(componentTypeArray);
        }

        public static void RemoveComponent<T>(this EntityQuery query)
        {
            // Copies the matching entities into a TempJob array before removing anything, because
            // each removal is a structural change. The array is disposed once the loop ends.
            NativeArray<Entity> entityArray = query.ToEntityArray(Allocator.TempJob);

            foreach (Entity entity in entityArray)
            {
                // Uses the unchecked RemoveComponent<T>, so every entity in the snapshot is
                // expected to still exist.
                entity.RemoveComponent<T>();
            }

            entityArray.Dispose();
        }

        public static bool HasComponentClass<T>(this Entity entity)
            where T : class, IComponentData
        {
            return Active.HasComponent<T>(entity);
        }

        public static void AddComponentClass<T>(this Entity entity, T data)
            where T : class, IComponentData
        {
            // Attaches a managed (class) IComponentData instance rather than copying struct data
            // into a chunk.
            Active.AddComponentObject(entity, data);
        }

        public static T GetComponentClass<T>(this Entity entity)
            where T : class, IComponentData
        {
            return Active.GetComponentObject<T>(entity);
        }

        public static void SetComponentClass<T>(this Entity entity, T data)
            where T : class, IComponentData
        {
            // Replaces the stored object for T with data; the component must already be present.
            Active.SetComponentObject(entity, ComponentType.ReadWrite<T>(), data);
        }

        public static bool TryGetComponentClass<T>(this Entity entity, out T component)
            where T : class, IComponentData
        {
            // Reports false with a null component when the entity has no T.
            if (Active.HasComponent<T>(entity))
            {
                component = Active.GetComponentObject<T>(entity);
                return true;
            }

            component = default!;
            return false;
        }
        public static void SetComponentClassSafe<T>(this Entity entity, T data)
            where T : class, IComponentData
        {
            if (Active.HasComponent<T>(entity))
            {
                Active.SetComponentObject(entity, ComponentType.ReadWrite<T>(), data);
            }
            else
            {
                Active.AddComponentObject(entity, data);
            }
        }

        /// <summary>
        /// These overloads handle Unity objects attached to an entity as managed components, found
        /// by their exact type T.
        /// </summary>
        public static bool HasComponentObject<T>(this Entity entity)
            where T : UnityEngine.Object
        {
            return Active.HasComponent<T>(entity);
        }

        public static void AddComponentObject<T>(this Entity entity, T obj)
            where T : UnityEngine.Object
        {
            Active.AddComponentObject(entity, obj);
        }

        public static T GetComponentObject<T>(this Entity entity)
            where T : UnityEngine.Object
        {
            return Active.GetComponentObject<T>(entity);
        }

        public static bool TryGetComponentObject<T>(this Entity entity, out T component)
            where T : UnityEngine.Object
        {
            if (Active.HasComponent<T>(entity))
            {
                component = Active.GetComponentObject<T>(entity);
                return true;
            }

            component = default!;
            return false;
        }

        public static bool HasBuffer<T>(this Entity entity)
            where T : struct, IBufferElementData
        {
            // A buffer counts as a component of type T, so HasComponent answers for it.
            return EntityManager.Active.HasComponent<T>(entity);
        }

        public static void AddBuffer<T>(this Entity entity)
            where T : struct, IBufferElementData
        {
            Active.AddBuffer<T>(entity);
        }

        public static void RemoveBuffer<T>(this Entity entity)
            where T : struct, IBufferElementData
        {
            // Drops the whole buffer, elements included, by removing its component type.
            Active.RemoveComponent<T>(entity);
        }

        public static DynamicBuffer<T> GetBuffer<T>(this Entity entity)
            where T : struct, IBufferElementData
        {
            return Active.GetBuffer<T>(entity);
        }

        public static bool TryGetBuffer<T>(this Entity entity, out DynamicBuffer<T> buffer)
            where T : struct, IBufferElementData
        {
            // The result is false both for a destroyed entity and for one without the buffer, and
            // the buffer is default in either case.
            if (Active.Exists(entity))
            {
                if (Active.HasComponent<T>(entity))
                {
                    buffer = Active.GetBuffer<T>(entity);
                    return true;
                }

                buffer = default;
                return false;
            }

            buffer = default!;
            return false;
        }

        public static void SetArchetype(this Entity entity, List<ComponentType> typesToRemove, List<ComponentType> typesToAdd)
        {
            // All removals happen before any additions. A type that appears in both lists
            // therefore ends up present, re-added with a default value.
            foreach (var componentType in typesToRemove)
            {
                Active.RemoveComponent(entity, componentType);
            }

            foreach (var componentType in typesToAdd)
            {
                Active.AddComponent(entity, componentType);
            }
        }

        public static void Destroy(this Entity entity)
        {
            // Asserts that the entity exists, with its debug string as the message, before
            // destroying it.
            Debug.Assert(Active.Exists(entity), entity.DebugString());
            Active.DestroyEntity(entity);
        }

        public static bool TryGetSystem<T>(out T system)
            where T : ComponentSystemBase
        {
            // The world's existing instance of T; a null result means the world has no such
            // system.
            system = World.GetExistingSystem<T>();
            if (system == null)
            {
                return false;
            }

            return true;
        }

        // A convenience function for enabling an entity system.
        public static void EnableSystem<T>(bool enabled)
            where T : ComponentSystemBase
        {
            // The system must already exist in the world; if it doesn't, setting Enabled throws a
            // NullReferenceException.
            var system = World.GetExistingSystem<T>();
            system.Enabled = enabled;
        }

        /// <summary>
        /// With several Conditional attributes, calls are compiled in when any one of the listed
        /// symbols is defined. Otherwise the call and the evaluation of its arguments are dropped.
        /// </summary>
        [Conditional("UNITY_EDITOR")]
        [Conditional("BELLENO_CORE_ALL")]
        [Conditional("BELLENO_CORE_LOGGING")]
        [Conditional("BELLENO_CORE_LOGGING_ENTITY")]
        public static void LogWarning(this Entity entity, LogChannel channel, FormattableString message)
        {
            // Prefixes the message with the entity's debug string, for example "Unit 7 (42:1): …".
            BELLENO.Core.Singleton.LogWarning(channel, $"{entity.DebugString()}: {message}");
        }
        /// <summary>
        /// LogError also stays in builds that define only BELLENO_CORE_LOGGING_ERROR.
        /// </summary>
        [Conditional("UNITY_EDITOR")]
        [Conditional("BELLENO_CORE_ALL")]
        [Conditional("BELLENO_CORE_LOGGING")]
        [Conditional("BELLENO_CORE_LOGGING_ENTITY")]
        [Conditional("BELLENO_CORE_LOGGING_ERROR")]
        public static void LogError(this Entity entity, LogChannel channel, FormattableString message)
        {
            BELLENO.Core.Singleton.LogError(channel, $"{entity.DebugString()}: {message}");
        }

        public static int IndexOf<P, T>(this DynamicBuffer<T> buffer, P param, Func<P, T, bool> compare)
            where T : struct, IBufferElementData
        {
            // A linear scan that calls compare(param, element) in buffer order and returns the
            // first index that matches, or -1 when none does.
            for (int i = 0; i < buffer.Length; i++)
            {
                if (compare(param, buffer[i]))
                {
                    return i;
                }
            }

            return -1;
        }

        public static bool Contains<T, P>(this DynamicBuffer<T> buffer, P param, Func<P, T, bool> compare)
            where T : struct, IBufferElementData
        {
            // Any match at all makes this true; 0 is a valid index.
            return buffer.IndexOf(param, compare) >= 0;
        }

        public static bool Remove<T, P>(this DynamicBuffer<T> buffer, P param, Func<P, T, bool> compare)
            where T : struct, IBufferElementData
        {
            // Removes only the first matching element, and the elements after it move down by one
            // index.
            int index = buffer.IndexOf(param, compare);
            if (index < 0)
            {
                return false;
            }

            buffer.RemoveAt(index);
            return true;
        }

        public static bool TryGet<T>(this ComponentDataFromEntity<T> cfe, Entity entity, out T component)
            where T : struct, IComponentData
        {
            // Returns false with a default component when the lookup has no T for the entity.
            if (cfe.HasComponent(entity))
            {
                component = cfe[entity];
                return true;
            }

            component = default;
            return false;
        }

        public static bool TryGet<T>(this BufferFromEntity<T> dbfe, Entity entity, out DynamicBuffer<T> buffer)
            where T : struct, IBufferElementData
        {
            // Returns false with a default buffer when the entity has no buffer of T.
            if (dbfe.HasComponent(entity))
            {
                buffer = dbfe[entity];
                return true;
            }

            buffer = default;
            return false;
        }

        /// <summary>
        /// The lookup is a struct passed by value, so only the returned copy is refreshed. Callers
        /// must use or assign the result, for example field = field.UpdateAndReturn(this).
        /// </summary>
        public static ComponentDataFromEntity<T> UpdateAndReturn<T>(this ComponentDataFromEntity<T> cfe, SystemBase system)
            where T : struct, IComponentData
        {
            cfe.Update(system);
            return cfe;
        }

        public static BufferFromEntity<T> UpdateAndReturn<T>(this BufferFromEntity<T> cfe, SystemBase system)
            where T : struct, IBufferElementData
        {
            cfe.Update(system);
            return cfe;
        }
    }
}

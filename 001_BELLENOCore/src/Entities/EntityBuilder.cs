using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;

namespace BELLENO.Core.Entities
{
    /// <summary>
    /// Constructs an entity from a simple toolkit.
    /// </summary>
    public class EntityBuilder
    {
        /// <summary>
        /// Nullable, so an identifier that was never set can be told apart from zero; Reset sets it
        /// back to null.
        /// </summary>
        private int? _id;
        private List<ComponentType> _components;

        /// <summary>
        /// Entity.Null stands for "not created yet", so Reset, which stores default, makes this
        /// false again.
        /// </summary>
        public bool IsEntityCreated => Entity != Entity.Null;

        /// <summary>
        /// Returns the entity, and if it hasn't been created, creates it.
        /// </summary>
        public Entity Entity { get; private set; }

        /// <summary>
        /// The text label representing the entity, which aids debugging.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// The builder's name, for log messages.
        /// </summary>
        public string DebugString() => $"EntityBuilder {{{Name}}}";

        /// <summary>
        /// The GameObject that is constructed from this entity, if there is one.
        /// </summary>
        public GameObject GameObject { get; private set; }

        #region Setup Commands
        public void Initialize(string name, int id, GameObject gameObject) { }

        /// <summary>
        /// Clears state so the builder can be reused for another entity. GameObject is not cleared,
        /// and the components list must be non-null or Clear throws.
        /// </summary>
        public void Reset()
        {
            Entity = default;
            Name = null;
            _id = null;
            _components.Clear();
        }
        #endregion

        #region Entity Commands
        public EntityArchetype CreateArcheType()
        {
            return default;
        }

        public void CreateEntity(EntityArchetype archetype) { }

        /// <summary>
        /// Adopts an entity that already exists instead of building one, which makes
        /// IsEntityCreated true unless the entity passed is Entity.Null.
        /// </summary>
        public void SetEntity(Entity entity)
        {
            Entity = entity;
        }
        #endregion

        #region Components
        public void AddComponent<T>()
        { }

        public void AddType<T>() => AddComponent<T>();

        /// <summary>
        /// Adds and populates a set of component into this entity.
        /// </summary>
        /// <param name="componentTypes"></param>
        public void AddComponents(ComponentType[] componentTypes) { }

        /// <summary>
        /// Adds a component with its data into this entity.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public void AddComponentData<T>(T component) where T : struct, IComponentData { }

        public void AddComponentObject<T>(T component) where T : UnityEngine.Object { }

        public void AddComponentClass<T>(T component) where T : class, IComponentData { }

        /// <summary>
        /// Adds a DynamicBuffer component into this entity.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public void AddBuffer<T>() where T : struct, IBufferElementData { }

        public void RemoveComponent<T>() { }

        /// <summary>
        /// Returns a default buffer, which is not backed by any entity.
        /// </summary>
        public DynamicBuffer<T> GetBuffer<T>() where T : struct, IBufferElementData
        {
            return default;
        }
        #endregion
    }
}

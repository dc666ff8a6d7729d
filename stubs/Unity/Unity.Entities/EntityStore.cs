// Stand-in for the entity storage behind Unity.Entities' EntityManager, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace Unity.Entities
{
    /// <summary>
    /// The entities of one world and what each holds: component values (boxed structs, or the
    /// object itself for managed components), buffers and shared components, keyed by type.
    /// </summary>
    internal sealed class EntityStore
    {
        internal sealed class Slot
        {
            public int Version = 1;
            public bool Alive;
            public string Name;
            public readonly Dictionary<Type, object> Components = new Dictionary<Type, object>();
            public readonly HashSet<Type> Disabled = new HashSet<Type>();
            public bool EntityDisabled;
        }

        // Index 0 is never handed out, so Entity.Null never names a live entity.
        readonly List<Slot> m_Slots = new List<Slot> { new Slot() };
        readonly Stack<int> m_Free = new Stack<int>();

        public World World;
        public int Version = 1;

        public int Count { get; private set; }

        public Entity Create()
        {
            int index;
            if (m_Free.Count > 0)
                index = m_Free.Pop();
            else
            {
                index = m_Slots.Count;
                m_Slots.Add(new Slot());
            }
            var slot = m_Slots[index];
            slot.Alive = true;
            Count++;
            Version++;
            return new Entity { Index = index, Version = slot.Version };
        }

        public bool Exists(Entity entity) => entity.Index > 0 && entity.Index < m_Slots.Count && m_Slots[entity.Index].Alive && m_Slots[entity.Index].Version == entity.Version;

        public Slot Get(Entity entity)
        {
            if (!Exists(entity))
                throw new ArgumentException($"The entity {entity} does not exist.");
            return m_Slots[entity.Index];
        }

        /// <summary>
        /// Unity keeps an entity that holds cleanup components alive until they are removed. Here
        /// every component goes at once and the entity is gone.
        /// </summary>
        public void Destroy(Entity entity)
        {
            var slot = Get(entity);
            slot.Alive = false;
            slot.Version++;
            slot.Name = null;
            slot.Components.Clear();
            slot.Disabled.Clear();
            slot.EntityDisabled = false;
            m_Free.Push(entity.Index);
            Count--;
            Version++;
        }

        public IEnumerable<Entity> All()
        {
            for (int i = 1; i < m_Slots.Count; i++)
                if (m_Slots[i].Alive)
                    yield return new Entity { Index = i, Version = m_Slots[i].Version };
        }

        public bool Has(Entity entity, Type type) => Exists(entity) && m_Slots[entity.Index].Components.ContainsKey(type);

        /// <summary>
        /// A new value for a component type: a default struct, an empty buffer, a new instance of a
        /// managed IComponentData class, else (an engine object) null.
        /// </summary>
        public static object DefaultValue(Type type)
        {
            if (typeof(IBufferElementData).IsAssignableFrom(type))
                return BufferStorage.Create(type);
            if (type.IsValueType || (typeof(IComponentData).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null))
                return Activator.CreateInstance(type);
            return null;
        }

        public bool Add(Entity entity, Type type, object value)
        {
            var slot = Get(entity);
            Version++;
            if (slot.Components.ContainsKey(type))
            {
                slot.Components[type] = value;
                return false;
            }
            slot.Components.Add(type, value);
            return true;
        }

        public bool Remove(Entity entity, Type type)
        {
            var slot = Get(entity);
            Version++;
            slot.Disabled.Remove(type);
            return slot.Components.Remove(type);
        }

        public object Read(Entity entity, Type type)
        {
            if (!Get(entity).Components.TryGetValue(type, out var value))
                throw new ArgumentException($"A component with type:{type.Name} has not been added to the entity {entity}.");
            return value;
        }

        public void Write(Entity entity, Type type, object value)
        {
            var slot = Get(entity);
            if (!slot.Components.ContainsKey(type))
                throw new ArgumentException($"A component with type:{type.Name} has not been added to the entity {entity}.");
            slot.Components[type] = value;
        }

        public T GetData<T>(Entity entity)
        {
            object value = Read(entity, typeof(T));
            return value == null ? default : (T)value;
        }

        public void SetData<T>(Entity entity, T value) => Write(entity, typeof(T), value);

        public BufferStorage<T> GetBuffer<T>(Entity entity) where T : struct => (BufferStorage<T>)Read(entity, typeof(T));

        public bool IsEnabled(Entity entity, Type type) => !Get(entity).Disabled.Contains(type);

        public void SetEnabled(Entity entity, Type type, bool value)
        {
            var slot = Get(entity);
            if (value)
                slot.Disabled.Remove(type);
            else
                slot.Disabled.Add(type);
        }

        /// <summary>
        /// Unity also drops the Prefab tag on the copy and instantiates a linked entity group. Here
        /// every component is copied as it is, and the copy keeps no name and no entity-disabled
        /// flag.
        /// </summary>
        public Entity Instantiate(Entity source)
        {
            var from = Get(source);
            var entity = Create();
            var to = m_Slots[entity.Index];
            foreach (var pair in from.Components)
                to.Components.Add(pair.Key, pair.Value is BufferStorage buffer ? buffer.Clone() : pair.Value);
            to.Disabled.UnionWith(from.Disabled);
            return entity;
        }
    }
}

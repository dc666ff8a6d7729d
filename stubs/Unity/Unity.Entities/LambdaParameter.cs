// Stand-in for the parameter passing of Unity.Entities' Entities.ForEach, not the real one: only the members this project calls.
using System;
using System.Reflection;

namespace Unity.Entities
{
    /// <summary>
    /// How Entities.ForEach fills one lambda parameter of type T for an entity: the entity itself,
    /// its index in the query (int), its buffer (DynamicBuffer), or its component value.
    /// </summary>
    internal static class LambdaParameter<T>
    {
        enum Kind
        {
            Entity,
            Index,
            Buffer,
            Component,
        }

        static readonly Kind s_Kind;

        /// <summary>The component type the query must hold for this parameter, or null.</summary>
        public static readonly Type ComponentType;

        static LambdaParameter()
        {
            var type = typeof(T);
            if (type == typeof(Entity))
                s_Kind = Kind.Entity;
            else if (type == typeof(int))
                s_Kind = Kind.Index;
            else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(DynamicBuffer<>))
            {
                s_Kind = Kind.Buffer;
                ComponentType = type.GetGenericArguments()[0];
            }
            else
            {
                s_Kind = Kind.Component;
                ComponentType = type;
            }
        }

        public static T Get(EntityStore store, Entity entity, int index)
        {
            switch (s_Kind)
            {
                case Kind.Entity:
                    return (T)(object)entity;
                case Kind.Index:
                    return (T)(object)index;
                case Kind.Buffer:
                    return (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { store.Read(entity, ComponentType), false }, null);
                default:
                    return store.GetData<T>(entity);
            }
        }

        /// <summary>Stores back a component passed by ref, if the entity still holds it.</summary>
        public static void Set(EntityStore store, Entity entity, T value)
        {
            if (s_Kind == Kind.Component && store.Has(entity, ComponentType))
                store.SetData(entity, value);
        }
    }
}

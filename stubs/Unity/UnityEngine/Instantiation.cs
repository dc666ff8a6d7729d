// Stand-in for the Unity engine's copying in Object.Instantiate (an internal helper), not the real one: only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// Object.Instantiate's copy: a GameObject with its components and children (their serialised fields copied,
    /// references into the copied hierarchy pointed at the copies), or a copy of any other object's fields.
    /// </summary>
    internal static class Instantiation
    {
        internal static Object Clone(Object original, Transform parent, bool worldSpace, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject sourceObject = original as GameObject ?? (original as Component)?.gameObject;
            if (sourceObject == null)
            {
                Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, copy, new Dictionary<object, object>(ReferenceEqualityComparer.Instance));
                copy.name = original.name + "(Clone)";
                if (copy is ScriptableObject)
                {
                    EngineLoop.SendMessageTo(copy, "Awake");
                    EngineLoop.SendMessageTo(copy, "OnEnable");
                }
                return copy;
            }

            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<GameObject> created = new List<GameObject>();
            GameObject clone = CreateShells(sourceObject, null, map, created);
            clone.name = sourceObject.name + "(Clone)";
            foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
            {
                if (pair.Key is Component source && !(source is Transform)) CopyFields(source, pair.Value, map);
            }

            Transform t = clone.transform;
            Transform sourceTransform = sourceObject.transform;
            if (position.HasValue)
            {
                t.SetParent(parent, false);
                t.position = position.Value;
                t.rotation = rotation ?? Quaternion.identity;
            }
            else if (parent != null && worldSpace)
            {
                t.localPosition = sourceTransform.position;
                t.localRotation = sourceTransform.rotation;
                t.localScale = sourceTransform.lossyScale;
                t.SetParent(parent, true);
            }
            else
            {
                t.SetParent(parent, false);
            }

            clone.SetActiveSilently(sourceObject.activeSelf);
            clone.RefreshActivity();
            return original is GameObject ? (Object)clone : (Object)map[original];
        }

        private static GameObject CreateShells(GameObject source, Transform parent, Dictionary<object, object> map, List<GameObject> created)
        {
            GameObject copy = new GameObject(source.name);
            copy.SetActiveSilently(false);
            // Parented before its components exist, so that none is told of it while its fields are still unset.
            if (parent != null) copy.transform.SetParent(parent, false);
            copy.layer = source.layer;
            copy.tag = source.tag;
            copy.isStatic = source.isStatic;
            map[source] = copy;
            created.Add(copy);
            Transform sourceTransform = source.transform;
            if (sourceTransform.GetType() != typeof(Transform))
            {
                copy.AddComponent(sourceTransform.GetType());
                CopyFields(sourceTransform, copy.transform, map);
            }
            copy.transform.localPosition = sourceTransform.localPosition;
            copy.transform.localRotation = sourceTransform.localRotation;
            copy.transform.localScale = sourceTransform.localScale;
            map[sourceTransform] = copy.transform;
            foreach (Component component in source.m_Components)
            {
                if (component is Transform || component.m_Destroyed) continue;
                Component shell = (Component)Activator.CreateInstance(component.GetType(), true);
                copy.AttachComponent(shell);
                map[component] = shell;
            }
            foreach (Transform child in sourceTransform.m_Children.ToArray())
            {
                if (child.gameObject.m_Destroyed) continue;
                GameObject childCopy = CreateShells(child.gameObject, copy.transform, map, created);
                childCopy.SetActiveSilently(child.gameObject.activeSelf);
            }
            return copy;
        }

        private static readonly HashSet<string> s_EngineFields = new HashSet<string> { "m_GameObject", "m_Awoken", "m_Destroyed", "m_Started", "m_OnEnableCalled", "m_Parent", "m_Children", "m_InstanceID" };

        /// <summary>
        /// Copies the fields the engine serialises: of the project's types the public and [SerializeField] or
        /// [SerializeReference] ones (others keep what the constructor set); of the engine's own types all but
        /// its bookkeeping and caches.
        /// </summary>
        internal static void CopyFields(object source, object target, Dictionary<object, object> map)
        {
            for (Type type = source.GetType(); type != null && type != typeof(object); type = type.BaseType)
            {
                bool engineType = type.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    if (engineType)
                    {
                        if (s_EngineFields.Contains(field.Name)) continue;
                        Type fieldType = field.FieldType;
                        if (fieldType.IsGenericType && fieldType.GetGenericTypeDefinition() != typeof(List<>)) continue;
                    }
                    else if (!field.IsPublic && !field.IsDefined(typeof(SerializeField), false) && !field.IsDefined(typeof(SerializeReference), false))
                    {
                        continue;
                    }
                    field.SetValue(target, CopyValue(field.GetValue(source), map));
                }
            }
        }

        private static object CopyValue(object value, Dictionary<object, object> map)
        {
            if (value == null) return null;
            if (map.TryGetValue(value, out object mapped)) return mapped;
            if (value is Array array && array.Rank == 1)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map), i);
                return copy;
            }
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value) list.Add(CopyValue(item, map));
                return list;
            }
            if (type.IsClass && !(value is Object) && !(value is string) && !(value is Delegate) && type.IsDefined(typeof(SerializableAttribute), false))
            {
                object copy = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                    ? Activator.CreateInstance(type, true)
                    : RuntimeHelpers.GetUninitializedObject(type);
                // Recorded so that two fields holding one object still share one copy; Unity does
                // this only for [SerializeReference] fields and gives plain fields separate
                // copies.
                map[value] = copy;
                CopyFields(value, copy, map);
                return copy;
            }
            // Any other reference, including an instance of a class without [Serializable], is
            // shared with the original here; Unity does not serialise such a field, so its clone
            // keeps the field's initial value.
            return value;
        }
    }
}

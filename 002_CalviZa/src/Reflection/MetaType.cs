/*
 * Describes by reflection how one type is written and read. It collects the fields and auto
 * properties to serialise and to deserialise, walking from the type up its base types, and filters
 * them by the config and by Dradetix attributes. It indexes each list by serialised name and
 * records which constructors the type has, so CreateInstance can choose how to build an object.
 * MetaTypeCache builds one of these for each config and type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization;
using CalviZa.Attributes;
using UnityEngine;

namespace CalviZa.Reflection
{
    public class MetaType
    {
        public Type ReflectedType;

        /// <summary>
        /// Holds the type's own members first and then those of each base type in turn, in the
        /// order GetMembers returns them within each type.
        /// </summary>
        public List<MetaProperty> SerialiseProperties { get; private set; }
        public Dictionary<string, MetaProperty> SerialisePropertiesBySerialisedName { get; private set; }
        public Dictionary<byte[], MetaProperty> SerialisePropertiesBySerialisedNameBytes { get; private set; }
        public List<MetaProperty> DeserialiseProperties { get; private set; }
        public Dictionary<string, MetaProperty> DeserialisePropertiesBySerialisedName { get; private set; }
        public Dictionary<byte[], MetaProperty> DeserialisePropertiesBySerialisedNameBytes { get; private set; }

        public bool HasDefaultConstructor { get; private set; }
        private bool HasPublicDefaultConstructor { get; set; }

        /// <summary>
        /// Collects the members of the type and of its base types, the type's own first, and
        /// indexes the readable ones also under each name they were formerly serialised as.
        /// </summary>
        public MetaType(SerialisationConfig config, Type reflectedType)
        {
            ReflectedType = reflectedType;
            CacheConstructorInfo();
            SerialiseProperties = new List<MetaProperty>();
            DeserialiseProperties = new List<MetaProperty>();
            // Stops before System.Object, so its members are never collected.
            for (var t = reflectedType; t != null && t != typeof(object); t = t.BaseType)
            {
                CollectProperties(config, SerialiseProperties, t, SerialisationOrDeserialisation.Serialisation);
                CollectProperties(config, DeserialiseProperties, t, SerialisationOrDeserialisation.Deserialisation);
            }
            // ToDictionary throws if two members end up with the same serialised name, for example
            // when an annotation Name matches another member's name.
            SerialisePropertiesBySerialisedName = SerialiseProperties.ToDictionary(p => p.SerialisedName);
            DeserialisePropertiesBySerialisedName = new Dictionary<string, MetaProperty>();
            foreach (var property in DeserialiseProperties)
            {
                // A current name uses the indexer and so replaces any earlier entry. Former names
                // use TryAdd and never displace a name already in the table, so the first member
                // that claims a former name keeps it.
                DeserialisePropertiesBySerialisedName[property.SerialisedName] = property;
                foreach (var formerName in property.FormerSerialisedNames)
                    DeserialisePropertiesBySerialisedName.TryAdd(formerName, property);
            }
        }

        static void CollectProperties(SerialisationConfig config, List<MetaProperty> properties, Type reflectedType, SerialisationOrDeserialisation serialisationOrDeserialisation)
        {
            // Each type in the base chain is queried on its own. Members returned again for a base
            // type are dropped by the name checks below, so a member of a derived type wins over a
            // base member with the same name.
            MemberInfo[] propertyInfos = reflectedType.GetMembers(config.BindingFlags);

            for (int i = 0; i < propertyInfos.Length; i++)
            {
                MemberInfo member = propertyInfos[i];

                if (!(member is PropertyInfo || member is FieldInfo)) continue; // Skip non-fields/properties.
                // Members marked DradetixObsoleteAttribute are kept only when MigrateAnnotations
                // is set.
                if (!config.MigrateAnnotations && member.HasAttribute<DradetixObsoleteAttribute>(true)) continue; // This item has been retired and we're not asking to keep it around.

                // Only get pairs of getter _and_ setters.
                if (member is PropertyInfo propertyInfo)
                {
                    if (!IsAutoProperty(propertyInfo)) continue; // We're not getting anything but auto properties anyway.
                    if (propertyInfo.GetMethod == null && !propertyInfo.IsAutoProperty()) continue; // Nothing to read don't bother.
                    if (propertyInfo.SetMethod == null && !propertyInfo.IsAutoProperty()) continue; // Nothing to write to don't bother.
                    if (properties.Any(p => p.PropertyInfo != null && p.PropertyInfo.Name == propertyInfo.Name)) continue;
                }
                else
                {
                    if (properties.Any(p => p.Member != null && p.Member.Name == member.Name)) continue;
                }

                bool hasAnnotations = member.HasAttribute<DradetixType>(true);
                object[] annotations = member.GetCustomAttributes(typeof(DradetixType), true);

                DradetixType firstAnnotation = annotations.Cast<DradetixType>().FirstOrDefault();

                // The value is false only when the first DradetixType annotation lacks
                // ConserveClassValues. In that case the checks below also accept non-public
                // accessors.
                bool annotationsConserveClassValues = firstAnnotation == null || firstAnnotation.Behaviour.Has(DradetixBehaviour.ConserveClassValues);
                bool annotationFreeValue = !hasAnnotations || annotationsConserveClassValues;

                if (member is PropertyInfo p && CanSerialiseProperty(config, p, annotationFreeValue, serialisationOrDeserialisation)
                 || member is FieldInfo f && CanSerialiseField(config, f, annotationFreeValue, serialisationOrDeserialisation))
                {
                    MetaProperty metaProperty;
                    // The factory is told whether the member carries a DradetixType annotation.
                    if (member is PropertyInfo pp)
                        metaProperty = config.PropertyFactory(reflectedType, pp, firstAnnotation != null);
                    else
                        metaProperty = config.PropertyFactory(reflectedType, (FieldInfo) member, firstAnnotation != null);

                    properties.Add(metaProperty);

                    if (annotations.Length > 0)
                    {
                        // The annotation's Name replaces the serialised name after the factory has
                        // run, so the constructor indexes the member under that name.
                        if (firstAnnotation != null && ! string.IsNullOrEmpty(firstAnnotation.Name))
                        {
                            metaProperty.SerialisedName = firstAnnotation.Name;
                        }
                    }
                }
            }
        }

        private static bool IsAutoProperty(PropertyInfo property)
        {
            return property.IsAutoProperty();
        }

        private static bool CanSerialiseProperty(SerialisationConfig config, PropertyInfo property, bool annotationFreeValue, SerialisationOrDeserialisation serialisationOrDeserialisation)
        {
            // The config can veto any property before its accessors are looked at.
            if (!config.SerialiseOverride(property, serialisationOrDeserialisation))
            {
                return false;
            }

            // When annotationFreeValue is false, non-public accessors are found too, but the check
            // below still needs a public one if OnlyPublicInstanceProperties is set.
            MethodInfo getMethodBase = annotationFreeValue ? property.GetGetMethod(false) : property.GetGetMethod(true);
            MethodInfo setMethodBase = annotationFreeValue ? property.GetSetMethod(false) : property.GetSetMethod(true);

            if (getMethodBase == null && property.Name.EndsWith("BackingField")) return false;

            // When OnlyPublicInstanceProperties is off, every property that got this far is
            // accepted. When it is on, the property needs a public instance getter or setter.
            return (!config.OnlyPublicInstanceProperties || 
                     (getMethodBase != null && (getMethodBase.IsPublic && !getMethodBase.IsStatic)
                        || setMethodBase != null && (setMethodBase.IsPublic && !setMethodBase.IsStatic)));
        }

        private static bool CanSerialiseField(SerialisationConfig config, FieldInfo field, bool annotationFreeValue, SerialisationOrDeserialisation serialisationOrDeserialisation)
        {
            // A static field passes only if the config allows that field. A non-public field
            // passes only when OnlyPublicInstanceProperties is off.
            return config.SerialiseOverride(field, serialisationOrDeserialisation)
                && (!field.IsStatic || config.SerialiseStaticProperty(field, serialisationOrDeserialisation))
                && (!config.OnlyPublicInstanceProperties || field.IsPublic);
        }

        void CacheConstructorInfo()
        {
            HasDefaultConstructor = ReflectedType.GetConstructors().Any(c => c.GetParameters().Length == 0);
            HasPublicDefaultConstructor = ReflectedType.GetConstructors().Any(c => c.GetParameters().Length == 0 && c.IsPublic);
        }

        /// <summary>
        /// A public parameterless constructor is used through Activator. A value type with no
        /// parameterless constructor gets a zeroed instance from GetUninitializedObject. Anything
        /// else, such as a class whose only constructor takes an int, throws.
        /// </summary>
        public object CreateInstance()
        {
            if (HasPublicDefaultConstructor)
                return Activator.CreateInstance(ReflectedType);
            if (ReflectedType.IsValueType && !HasDefaultConstructor)
                return FormatterServices.GetUninitializedObject(ReflectedType);

            throw new NoDefaultConstructorException($"There is no default constructor on type '{ReflectedType.FullDescription()}'.");
        }

        internal enum SerialisationOrDeserialisation
        {
            Serialisation,
            Deserialisation
        }
    }
}

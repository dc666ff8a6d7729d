using System;
using System.Collections.Generic;
using System.Reflection;
using CalviZa;

namespace SimpleJSON2
{
    /// <summary>
    /// The members of a type that the JSON serialiser writes and reads: the fields and properties
    /// marked [SerialisedProperty] (base types included), stored under the attribute's Name if it
    /// gives one; a type with none of them is stored by its public fields.
    /// </summary>
    internal static class JSONMembers
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static List<(string Name, MemberInfo Member, Type Type)> Get(Type type)
        {
            var members = new List<(string, MemberInfo, Type)>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(Flags))
                {
                    var attribute = field.GetCustomAttribute<SerialisedPropertyAttribute>();
                    if (attribute != null)
                        members.Add((attribute.Name ?? field.Name, field, field.FieldType));
                }
                foreach (PropertyInfo property in t.GetProperties(Flags))
                {
                    var attribute = property.GetCustomAttribute<SerialisedPropertyAttribute>();
                    if (attribute != null && property.CanRead && property.CanWrite)
                        members.Add((attribute.Name ?? property.Name, property, property.PropertyType));
                }
            }
            if (members.Count == 0)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
                    members.Add((field.Name, field, field.FieldType));
            }
            return members;
        }

        public static object GetValue(MemberInfo member, object target)
        {
            return member is FieldInfo field ? field.GetValue(target) : ((PropertyInfo)member).GetValue(target);
        }

        public static void SetValue(MemberInfo member, object target, object value)
        {
            if (member is FieldInfo field)
                field.SetValue(target, value);
            else
                ((PropertyInfo)member).SetValue(target, value);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Reflection;

namespace BELLENO.Core.Utils
{
    public static class ReflectionUtils
    {
        private const BindingFlags DeclaredInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>
        /// Copies every public property that can be read and written from source to target, which
        /// must be of the same type; false when they are not, or a property refuses the copy.
        /// </summary>
        public static bool CopyProperties(object source, object target)
        {
            if (source == null || target == null || source.GetType() != target.GetType())
                return false;
            try
            {
                foreach (PropertyInfo property in source.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                        property.SetValue(target, property.GetValue(source));
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Calls the parameterless method of that name that each class of the object's hierarchy
        /// declares, the base class's first.
        /// </summary>
        public static void CallMethodOnAllInheritedClasses(object target, string methodName)
        {
            var hierarchy = new List<Type>();
            for (Type type = target.GetType(); type != null; type = type.BaseType)
                hierarchy.Insert(0, type);
            foreach (Type type in hierarchy)
            {
                MethodInfo method = type.GetMethod(methodName, DeclaredInstance, null, Type.EmptyTypes, null);
                method?.Invoke(target, null);
            }
        }
    }
}

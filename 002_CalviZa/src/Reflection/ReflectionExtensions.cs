using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace CalviZa.Reflection
{
    public static class ReflectionExtensions
    {
        public static bool HasAttribute<T>(this MemberInfo member, bool inherit) where T : Attribute
        {
            return member.IsDefined(typeof(T), inherit);
        }

        /// <summary>
        /// An auto property is one whose getter or setter the compiler wrote, with a backing field
        /// named after it.
        /// </summary>
        public static bool IsAutoProperty(this PropertyInfo property)
        {
            var accessor = property.GetMethod ?? property.SetMethod;
            return accessor != null && accessor.IsDefined(typeof(CompilerGeneratedAttribute), false)
                && property.DeclaringType.GetField($"<{property.Name}>k__BackingField", BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic) != null;
        }

        /// <summary>
        /// The type's name with its generic arguments spelt out, e.g. Dictionary&lt;String, Int32&gt;.
        /// </summary>
        public static string FullDescription(this Type type)
        {
            if (!type.IsGenericType) return type.FullName ?? type.Name;
            var name = type.GetGenericTypeDefinition().FullName;
            name = name.Substring(0, name.IndexOf('`'));
            return $"{name}<{string.Join(", ", type.GetGenericArguments().Select(FullDescription))}>";
        }
    }
}

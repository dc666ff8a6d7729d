using System;

namespace JALTETOR
{
    public static class TypeSubtypeExtensions
    {
        /// <summary> True when the type is, derives from or implements the other; false for no type. </summary>
        public static bool IsSubtypeOf(this Type type, Type other) => type != null && other.IsAssignableFrom(type);
    }
}

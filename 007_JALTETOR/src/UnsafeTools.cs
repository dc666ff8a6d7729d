using System.Reflection;

namespace JALTETOR
{
    /// <summary>
    /// Low-level helpers.
    /// </summary>
    public static class UnsafeTools
    {
        /// <summary>
        /// Compares two objects of one type field by field: 0 when every field holds an equal
        /// value (or both are null), else 1.
        /// </summary>
        public static int Memcmp<T>(T a, T b) where T : class
        {
            if (ReferenceEquals(a, b))
                return 0;
            if (a == null || b == null)
                return 1;
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!Equals(field.GetValue(a), field.GetValue(b)))
                    return 1;
            }
            return 0;
        }
    }
}

namespace JALTETOR
{
    /// <summary>
    /// Small helpers for the menus' lists.
    /// </summary>
    public static class TLUtils
    {
        /// <summary>
        /// The array's item at index. Out of range it is wrapped round when wrap is set (so -1 is the
        /// last item), else the default (null for a missing array).
        /// </summary>
        public static T GetArrayItem<T>(int index, T[] array, bool wrap = false)
        {
            if (array == null || array.Length == 0)
                return default;
            if (wrap)
                index = ((index % array.Length) + array.Length) % array.Length;
            return index >= 0 && index < array.Length ? array[index] : default;
        }
    }
}

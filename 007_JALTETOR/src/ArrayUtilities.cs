namespace JALTETOR
{
    /// <summary>
    /// Helpers on arrays.
    /// </summary>
    public static class ArrayUtilities
    {
        /// <summary>
        /// Sets every element of the array to the value; a null array is left alone.
        /// </summary>
        public static void ResetAll<T>(T[,] array, T value)
        {
            if (array == null)
                return;
            for (int x = 0; x < array.GetLength(0); x++)
                for (int y = 0; y < array.GetLength(1); y++)
                    array[x, y] = value;
        }
    }
}

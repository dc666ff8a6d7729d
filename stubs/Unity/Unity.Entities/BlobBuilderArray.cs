// Stand-in for Unity.Entities' BlobBuilderArray, not the real one: only the members this project calls.
namespace Unity.Entities
{
    public struct BlobBuilderArray<T> where T : struct
    {
        readonly T[] m_Array;

        internal BlobBuilderArray(T[] array)
        {
            m_Array = array;
        }

        public int Length => m_Array.Length;

        public ref T this[int index] => ref m_Array[index];
    }
}

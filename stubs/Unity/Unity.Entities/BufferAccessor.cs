// Stand-in for Unity.Entities' BufferAccessor, not the real one: only the members this project calls.
namespace Unity.Entities
{
    public struct BufferAccessor<T> where T : struct, IBufferElementData
    {
        readonly DynamicBuffer<T>[] m_Buffers;

        internal BufferAccessor(DynamicBuffer<T>[] buffers)
        {
            m_Buffers = buffers;
        }

        public int Length => m_Buffers?.Length ?? 0;

        public DynamicBuffer<T> this[int index] => m_Buffers[index];
    }
}

// Stand-in for Unity.Entities' BufferTypeHandle, not the real one: only the members this project calls.
namespace Unity.Entities
{
    public struct BufferTypeHandle<T> where T : struct, IBufferElementData
    {
        internal BufferTypeHandle(bool isReadOnly, uint globalSystemVersion)
        {
            IsReadOnly = isReadOnly;
            GlobalSystemVersion = globalSystemVersion;
        }

        public bool IsReadOnly { get; }

        public uint GlobalSystemVersion { get; }

        public void Update(SystemBase system)
        {
        }
    }
}

// Stand-in for Unity.Entities' RefRW, not the real one: only the members this project calls.
using System.Runtime.CompilerServices;

namespace Unity.Entities
{
    /// <summary>A reference to one entity's component value; ValueRW writes into the entity.</summary>
    public readonly struct RefRW<T> where T : struct
    {
        readonly object m_Box;

        internal RefRW(object box)
        {
            m_Box = box;
        }

        public ref T ValueRW => ref Unsafe.Unbox<T>(m_Box);

        public ref readonly T ValueRO => ref Unsafe.Unbox<T>(m_Box);
    }
}

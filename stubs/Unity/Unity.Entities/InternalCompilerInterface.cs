// Stand-in for Unity.Entities' InternalCompilerInterface, not the real one: only the members this project calls.
namespace Unity.Entities
{
    public static unsafe class InternalCompilerInterface
    {
        public delegate void JobChunkRunWithoutJobSystemDelegate(ArchetypeChunkIterator* iterator, void* job);

        public static ref T UnsafeAsRef<T>(System.IntPtr value) where T : struct => ref System.Runtime.CompilerServices.Unsafe.AsRef<T>((void*)value);

        public static System.IntPtr AddressOf<T>(ref T value) where T : struct => (System.IntPtr)System.Runtime.CompilerServices.Unsafe.AsPointer(ref value);
    }
}

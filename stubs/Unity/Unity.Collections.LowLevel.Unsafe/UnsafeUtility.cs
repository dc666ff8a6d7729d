// Stand-in for Unity.Collections' UnsafeUtility, not the real one: only the members this project calls.
using System;
using System.Runtime.CompilerServices;

namespace Unity.Collections.LowLevel.Unsafe
{
    public static unsafe class UnsafeUtility
    {
        public static ref T AsRef<T>(void* ptr) where T : struct => ref System.Runtime.CompilerServices.Unsafe.AsRef<T>(ptr);

        public static void* AddressOf<T>(ref T output) where T : struct => System.Runtime.CompilerServices.Unsafe.AsPointer(ref output);

        public static int SizeOf<T>() where T : struct => System.Runtime.CompilerServices.Unsafe.SizeOf<T>();

        public static bool IsUnmanaged<T>() => !RuntimeHelpers.IsReferenceOrContainsReferences<T>();

        public static void MemCpy(void* destination, void* source, long size) => Buffer.MemoryCopy(source, destination, size, size);

        public static void MemClear(void* destination, long size) => System.Runtime.CompilerServices.Unsafe.InitBlockUnaligned(destination, 0, (uint)size);

        public static T ReadArrayElement<T>(void* source, int index) => System.Runtime.CompilerServices.Unsafe.Read<T>((byte*)source + (long)index * System.Runtime.CompilerServices.Unsafe.SizeOf<T>());

        public static void WriteArrayElement<T>(void* destination, int index, T value) => System.Runtime.CompilerServices.Unsafe.Write((byte*)destination + (long)index * System.Runtime.CompilerServices.Unsafe.SizeOf<T>(), value);
    }
}

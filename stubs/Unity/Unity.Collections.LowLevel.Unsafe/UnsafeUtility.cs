// Stand-in for Unity.Collections' UnsafeUtility, not the real one: only the members this project calls.
using System;
using System.Runtime.CompilerServices;

namespace Unity.Collections.LowLevel.Unsafe
{
    public static unsafe class UnsafeUtility
    {
        public static ref T AsRef<T>(void* ptr) where T : struct => ref System.Runtime.CompilerServices.Unsafe.AsRef<T>(ptr);

    }
}

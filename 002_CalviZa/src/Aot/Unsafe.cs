using System;

namespace CalviZa.Aot
{
    /// <summary>
    /// Ref access to a value held in an object slot, for formatters that read into a boxed instance.
    /// </summary>
    public static class Unsafe
    {
        /// <summary>
        /// Returns a ref to the T held in instance. A value type is read in its box (a null slot gets a
        /// boxed default first), so writes through the ref land in instance; a reference type is the
        /// slot itself.
        /// </summary>
        public static ref T OptionalUnbox<T>(ref object instance)
        {
            if (!typeof(T).IsValueType)
                return ref System.Runtime.CompilerServices.Unsafe.As<object, T>(ref instance);
            if (!(instance is T))
                instance = default(T);
            // A box lays its value out where a class lays out its first field.
            return ref System.Runtime.CompilerServices.Unsafe.As<byte, T>(ref System.Runtime.CompilerServices.Unsafe.As<RawBox>(instance).Data);
        }

        private sealed class RawBox
        {
            public byte Data;
        }
    }
}

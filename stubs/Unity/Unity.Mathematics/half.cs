// Stand-in for Unity.Mathematics' half, not the real one: only the members this project calls.
using System;

namespace Unity.Mathematics
{
    [Serializable]
    public struct half : IEquatable<half>
    {
        public ushort value;

        public half(float v)
        {
            value = BitConverter.HalfToUInt16Bits((Half)v);
        }

        public static implicit operator float(half h) => (float)BitConverter.UInt16BitsToHalf(h.value);

        public static explicit operator half(float v) => new half(v);

        public bool Equals(half other) => value == other.value;

        public override bool Equals(object obj) => obj is half other && Equals(other);

        public override int GetHashCode() => value;

        public override string ToString() => ((float)this).ToString();
    }
}

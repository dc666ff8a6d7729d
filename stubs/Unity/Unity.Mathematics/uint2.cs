// Stand-in for Unity.Mathematics' uint2, not the real one: only the members this project calls.
using System;

namespace Unity.Mathematics
{
    [Serializable]
    public partial struct uint2 : IEquatable<uint2>
    {
        public uint x;
        public uint y;

        public static readonly uint2 zero;

        public uint2(uint x, uint y)
        {
            this.x = x;
            this.y = y;
        }

        public uint2(uint v)
        {
            x = v;
            y = v;
        }

        public static implicit operator uint2(uint v) => new uint2(v);

        public static explicit operator uint2(int2 v) => new uint2((uint)v.x, (uint)v.y);

        public static explicit operator uint2(float2 v) => new uint2((uint)v.x, (uint)v.y);

        public static uint2 operator +(uint2 a, uint2 b) => new uint2(a.x + b.x, a.y + b.y);
        public static uint2 operator +(uint2 a, uint b) => new uint2(a.x + b, a.y + b);
        public static uint2 operator +(uint a, uint2 b) => new uint2(a + b.x, a + b.y);
        public static uint2 operator -(uint2 a, uint2 b) => new uint2(a.x - b.x, a.y - b.y);
        public static uint2 operator -(uint2 a, uint b) => new uint2(a.x - b, a.y - b);
        public static uint2 operator -(uint a, uint2 b) => new uint2(a - b.x, a - b.y);
        public static uint2 operator *(uint2 a, uint2 b) => new uint2(a.x * b.x, a.y * b.y);
        public static uint2 operator *(uint2 a, uint b) => new uint2(a.x * b, a.y * b);
        public static uint2 operator *(uint a, uint2 b) => new uint2(a * b.x, a * b.y);
        public static uint2 operator /(uint2 a, uint2 b) => new uint2(a.x / b.x, a.y / b.y);
        public static uint2 operator /(uint2 a, uint b) => new uint2(a.x / b, a.y / b);
        public static uint2 operator /(uint a, uint2 b) => new uint2(a / b.x, a / b.y);
        public static uint2 operator %(uint2 a, uint2 b) => new uint2(a.x % b.x, a.y % b.y);
        public static uint2 operator %(uint2 a, uint b) => new uint2(a.x % b, a.y % b);
        public static uint2 operator %(uint a, uint2 b) => new uint2(a % b.x, a % b.y);
        public static uint2 operator ++(uint2 a) => a + 1;
        public static uint2 operator --(uint2 a) => a - 1;
        public static bool2 operator <(uint2 a, uint2 b) => new bool2(a.x < b.x, a.y < b.y);
        public static bool2 operator <=(uint2 a, uint2 b) => new bool2(a.x <= b.x, a.y <= b.y);
        public static bool2 operator >(uint2 a, uint2 b) => new bool2(a.x > b.x, a.y > b.y);
        public static bool2 operator >=(uint2 a, uint2 b) => new bool2(a.x >= b.x, a.y >= b.y);

        public static bool2 operator ==(uint2 a, uint2 b) => new bool2(a.x == b.x, a.y == b.y);
        public static bool2 operator !=(uint2 a, uint2 b) => new bool2(a.x != b.x, a.y != b.y);

        /// <summary>
        /// This stub checks the index in every build and throws ArgumentOutOfRangeException, while
        /// Unity.Mathematics checks it only when collection checks are enabled and throws
        /// ArgumentException.
        /// </summary>
        public uint this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return x;
                    case 1: return y;
                    default: throw new ArgumentOutOfRangeException(nameof(index));
                }
            }
            set
            {
                switch (index)
                {
                    case 0: x = value; break;
                    case 1: y = value; break;
                    default: throw new ArgumentOutOfRangeException(nameof(index));
                }
            }
        }

        public bool Equals(uint2 other) => x == other.x && y == other.y;

        public override bool Equals(object obj) => obj is uint2 other && Equals(other);

        /// <summary>
        /// HashCode.Combine gives other values than Unity.Mathematics' hash, and they change from
        /// one run to the next.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(x, y);

        public override string ToString() => $"uint2({x}, {y})";
    }
}

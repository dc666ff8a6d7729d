// Stand-in for Unity.Mathematics' uint3, not the real one: only the members this project calls.
using System;

namespace Unity.Mathematics
{
    [Serializable]
    public partial struct uint3 : IEquatable<uint3>
    {
        public uint x;
        public uint y;
        public uint z;

        public static readonly uint3 zero;

        public uint3(uint x, uint y, uint z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public uint3(uint v)
        {
            x = v;
            y = v;
            z = v;
        }

        public uint3(uint2 xy, uint z) : this(xy.x, xy.y, z)
        {
        }

        public static implicit operator uint3(uint v) => new uint3(v);

        public static explicit operator uint3(int3 v) => new uint3((uint)v.x, (uint)v.y, (uint)v.z);

        public static explicit operator uint3(float3 v) => new uint3((uint)v.x, (uint)v.y, (uint)v.z);

        public static uint3 operator +(uint3 a, uint3 b) => new uint3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static uint3 operator +(uint3 a, uint b) => new uint3(a.x + b, a.y + b, a.z + b);
        public static uint3 operator +(uint a, uint3 b) => new uint3(a + b.x, a + b.y, a + b.z);
        public static uint3 operator -(uint3 a, uint3 b) => new uint3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static uint3 operator -(uint3 a, uint b) => new uint3(a.x - b, a.y - b, a.z - b);
        public static uint3 operator -(uint a, uint3 b) => new uint3(a - b.x, a - b.y, a - b.z);
        public static uint3 operator *(uint3 a, uint3 b) => new uint3(a.x * b.x, a.y * b.y, a.z * b.z);
        public static uint3 operator *(uint3 a, uint b) => new uint3(a.x * b, a.y * b, a.z * b);
        public static uint3 operator *(uint a, uint3 b) => new uint3(a * b.x, a * b.y, a * b.z);
        public static uint3 operator /(uint3 a, uint3 b) => new uint3(a.x / b.x, a.y / b.y, a.z / b.z);
        public static uint3 operator /(uint3 a, uint b) => new uint3(a.x / b, a.y / b, a.z / b);
        public static uint3 operator /(uint a, uint3 b) => new uint3(a / b.x, a / b.y, a / b.z);
        public static uint3 operator %(uint3 a, uint3 b) => new uint3(a.x % b.x, a.y % b.y, a.z % b.z);
        public static uint3 operator %(uint3 a, uint b) => new uint3(a.x % b, a.y % b, a.z % b);
        public static uint3 operator %(uint a, uint3 b) => new uint3(a % b.x, a % b.y, a % b.z);
        public static uint3 operator ++(uint3 a) => a + 1;
        public static uint3 operator --(uint3 a) => a - 1;
        public static bool3 operator <(uint3 a, uint3 b) => new bool3(a.x < b.x, a.y < b.y, a.z < b.z);
        public static bool3 operator <=(uint3 a, uint3 b) => new bool3(a.x <= b.x, a.y <= b.y, a.z <= b.z);
        public static bool3 operator >(uint3 a, uint3 b) => new bool3(a.x > b.x, a.y > b.y, a.z > b.z);
        public static bool3 operator >=(uint3 a, uint3 b) => new bool3(a.x >= b.x, a.y >= b.y, a.z >= b.z);

        public static bool3 operator ==(uint3 a, uint3 b) => new bool3(a.x == b.x, a.y == b.y, a.z == b.z);
        public static bool3 operator !=(uint3 a, uint3 b) => new bool3(a.x != b.x, a.y != b.y, a.z != b.z);

        public uint2 xy
        {
            get => new uint2(x, y);
            set
            {
                x = value.x;
                y = value.y;
            }
        }

        public uint2 xz
        {
            get => new uint2(x, z);
            set
            {
                x = value.x;
                z = value.y;
            }
        }

        public uint2 yz
        {
            get => new uint2(y, z);
            set
            {
                y = value.x;
                z = value.y;
            }
        }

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
                    case 2: return z;
                    default: throw new ArgumentOutOfRangeException(nameof(index));
                }
            }
            set
            {
                switch (index)
                {
                    case 0: x = value; break;
                    case 1: y = value; break;
                    case 2: z = value; break;
                    default: throw new ArgumentOutOfRangeException(nameof(index));
                }
            }
        }

        public bool Equals(uint3 other) => x == other.x && y == other.y && z == other.z;

        public override bool Equals(object obj) => obj is uint3 other && Equals(other);

        /// <summary>
        /// HashCode.Combine gives other values than Unity.Mathematics' hash, and they change from
        /// one run to the next. So stored or compared hashes will not match ones made by the real
        /// library.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(x, y, z);

        public override string ToString() => $"uint3({x}, {y}, {z})";
    }
}

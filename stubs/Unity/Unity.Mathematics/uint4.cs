// Stand-in for Unity.Mathematics' uint4, not the real one: only the members this project calls.
using System;

namespace Unity.Mathematics
{
    [Serializable]
    public partial struct uint4 : IEquatable<uint4>
    {
        public uint x;
        public uint y;
        public uint z;
        public uint w;

        public static readonly uint4 zero;

        public uint4(uint x, uint y, uint z, uint w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public uint4(uint v)
        {
            x = v;
            y = v;
            z = v;
            w = v;
        }

        public uint4(uint3 xyz, uint w) : this(xyz.x, xyz.y, xyz.z, w)
        {
        }

        public static implicit operator uint4(uint v) => new uint4(v);

        public static explicit operator uint4(int4 v) => new uint4((uint)v.x, (uint)v.y, (uint)v.z, (uint)v.w);

        public static explicit operator uint4(float4 v) => new uint4((uint)v.x, (uint)v.y, (uint)v.z, (uint)v.w);

        public static uint4 operator +(uint4 a, uint4 b) => new uint4(a.x + b.x, a.y + b.y, a.z + b.z, a.w + b.w);
        public static uint4 operator +(uint4 a, uint b) => new uint4(a.x + b, a.y + b, a.z + b, a.w + b);
        public static uint4 operator +(uint a, uint4 b) => new uint4(a + b.x, a + b.y, a + b.z, a + b.w);
        public static uint4 operator -(uint4 a, uint4 b) => new uint4(a.x - b.x, a.y - b.y, a.z - b.z, a.w - b.w);
        public static uint4 operator -(uint4 a, uint b) => new uint4(a.x - b, a.y - b, a.z - b, a.w - b);
        public static uint4 operator -(uint a, uint4 b) => new uint4(a - b.x, a - b.y, a - b.z, a - b.w);
        public static uint4 operator *(uint4 a, uint4 b) => new uint4(a.x * b.x, a.y * b.y, a.z * b.z, a.w * b.w);
        public static uint4 operator *(uint4 a, uint b) => new uint4(a.x * b, a.y * b, a.z * b, a.w * b);
        public static uint4 operator *(uint a, uint4 b) => new uint4(a * b.x, a * b.y, a * b.z, a * b.w);
        public static uint4 operator /(uint4 a, uint4 b) => new uint4(a.x / b.x, a.y / b.y, a.z / b.z, a.w / b.w);
        public static uint4 operator /(uint4 a, uint b) => new uint4(a.x / b, a.y / b, a.z / b, a.w / b);
        public static uint4 operator /(uint a, uint4 b) => new uint4(a / b.x, a / b.y, a / b.z, a / b.w);
        public static uint4 operator %(uint4 a, uint4 b) => new uint4(a.x % b.x, a.y % b.y, a.z % b.z, a.w % b.w);
        public static uint4 operator %(uint4 a, uint b) => new uint4(a.x % b, a.y % b, a.z % b, a.w % b);
        public static uint4 operator %(uint a, uint4 b) => new uint4(a % b.x, a % b.y, a % b.z, a % b.w);
        public static uint4 operator ++(uint4 a) => a + 1;
        public static uint4 operator --(uint4 a) => a - 1;
        public static bool4 operator <(uint4 a, uint4 b) => new bool4(a.x < b.x, a.y < b.y, a.z < b.z, a.w < b.w);
        public static bool4 operator <=(uint4 a, uint4 b) => new bool4(a.x <= b.x, a.y <= b.y, a.z <= b.z, a.w <= b.w);
        public static bool4 operator >(uint4 a, uint4 b) => new bool4(a.x > b.x, a.y > b.y, a.z > b.z, a.w > b.w);
        public static bool4 operator >=(uint4 a, uint4 b) => new bool4(a.x >= b.x, a.y >= b.y, a.z >= b.z, a.w >= b.w);

        public static bool4 operator ==(uint4 a, uint4 b) => new bool4(a.x == b.x, a.y == b.y, a.z == b.z, a.w == b.w);
        public static bool4 operator !=(uint4 a, uint4 b) => new bool4(a.x != b.x, a.y != b.y, a.z != b.z, a.w != b.w);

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

        public uint3 xyz
        {
            get => new uint3(x, y, z);
            set
            {
                x = value.x;
                y = value.y;
                z = value.z;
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
                    case 3: return w;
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
                    case 3: w = value; break;
                    default: throw new ArgumentOutOfRangeException(nameof(index));
                }
            }
        }

        public bool Equals(uint4 other) => x == other.x && y == other.y && z == other.z && w == other.w;

        public override bool Equals(object obj) => obj is uint4 other && Equals(other);

        /// <summary>
        /// HashCode.Combine gives other values than Unity.Mathematics' hash, and they change from
        /// one run to the next. So stored or compared hashes will not match ones made by the real
        /// library.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(x, y, z, w);

        public override string ToString() => $"uint4({x}, {y}, {z}, {w})";
    }
}

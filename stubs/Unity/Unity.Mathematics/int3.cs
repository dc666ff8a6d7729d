// Stand-in for Unity.Mathematics' int3, not the real one: only the members this project calls.
using System;

namespace Unity.Mathematics
{
    [Serializable]
    public partial struct int3 : IEquatable<int3>
    {
        public int x;
        public int y;
        public int z;

        public static readonly int3 zero;

        public int3(int x, int y, int z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public int3(int v)
        {
            x = v;
            y = v;
            z = v;
        }

        public int3(int2 xy, int z) : this(xy.x, xy.y, z)
        {
        }

        public static implicit operator int3(int v) => new int3(v);

        public static explicit operator int3(uint3 v) => new int3((int)v.x, (int)v.y, (int)v.z);

        public static explicit operator int3(float3 v) => new int3((int)v.x, (int)v.y, (int)v.z);

        public static int3 operator +(int3 a, int3 b) => new int3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static int3 operator +(int3 a, int b) => new int3(a.x + b, a.y + b, a.z + b);
        public static int3 operator +(int a, int3 b) => new int3(a + b.x, a + b.y, a + b.z);
        public static int3 operator -(int3 a, int3 b) => new int3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static int3 operator -(int3 a, int b) => new int3(a.x - b, a.y - b, a.z - b);
        public static int3 operator -(int a, int3 b) => new int3(a - b.x, a - b.y, a - b.z);
        public static int3 operator *(int3 a, int3 b) => new int3(a.x * b.x, a.y * b.y, a.z * b.z);
        public static int3 operator *(int3 a, int b) => new int3(a.x * b, a.y * b, a.z * b);
        public static int3 operator *(int a, int3 b) => new int3(a * b.x, a * b.y, a * b.z);
        public static int3 operator /(int3 a, int3 b) => new int3(a.x / b.x, a.y / b.y, a.z / b.z);
        public static int3 operator /(int3 a, int b) => new int3(a.x / b, a.y / b, a.z / b);
        public static int3 operator /(int a, int3 b) => new int3(a / b.x, a / b.y, a / b.z);
        public static int3 operator %(int3 a, int3 b) => new int3(a.x % b.x, a.y % b.y, a.z % b.z);
        public static int3 operator %(int3 a, int b) => new int3(a.x % b, a.y % b, a.z % b);
        public static int3 operator %(int a, int3 b) => new int3(a % b.x, a % b.y, a % b.z);
        public static int3 operator -(int3 a) => new int3(-a.x, -a.y, -a.z);
        public static int3 operator ++(int3 a) => a + 1;
        public static int3 operator --(int3 a) => a - 1;
        public static bool3 operator <(int3 a, int3 b) => new bool3(a.x < b.x, a.y < b.y, a.z < b.z);
        public static bool3 operator <=(int3 a, int3 b) => new bool3(a.x <= b.x, a.y <= b.y, a.z <= b.z);
        public static bool3 operator >(int3 a, int3 b) => new bool3(a.x > b.x, a.y > b.y, a.z > b.z);
        public static bool3 operator >=(int3 a, int3 b) => new bool3(a.x >= b.x, a.y >= b.y, a.z >= b.z);

        public static bool3 operator ==(int3 a, int3 b) => new bool3(a.x == b.x, a.y == b.y, a.z == b.z);
        public static bool3 operator !=(int3 a, int3 b) => new bool3(a.x != b.x, a.y != b.y, a.z != b.z);

        public int2 xy
        {
            get => new int2(x, y);
            set
            {
                x = value.x;
                y = value.y;
            }
        }

        public int2 xz
        {
            get => new int2(x, z);
            set
            {
                x = value.x;
                z = value.y;
            }
        }

        public int2 yz
        {
            get => new int2(y, z);
            set
            {
                y = value.x;
                z = value.y;
            }
        }

        public int this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return x;
                    case 1: return y;
                    case 2: return z;
                    // Throws ArgumentOutOfRangeException for every bad index, while Unity checks
                    // only when collection checks are on and then throws ArgumentException.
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

        public bool Equals(int3 other) => x == other.x && y == other.y && z == other.z;

        public override bool Equals(object obj) => obj is int3 other && Equals(other);

        /// <summary>
        /// HashCode.Combine is seeded per process, so hashes change between runs, unlike Unity's
        /// fixed math.hash values.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(x, y, z);

        public override string ToString() => $"int3({x}, {y}, {z})";
    }
}

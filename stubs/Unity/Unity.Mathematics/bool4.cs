// Stand-in for Unity.Mathematics' bool4, not the real one: only the members this project calls.
using System;

namespace Unity.Mathematics
{
    [Serializable]
    public partial struct bool4 : IEquatable<bool4>
    {
        public bool x;
        public bool y;
        public bool z;
        public bool w;

        public bool4(bool x, bool y, bool z, bool w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public bool4(bool v)
        {
            x = v;
            y = v;
            z = v;
            w = v;
        }

        public bool4(bool3 xyz, bool w) : this(xyz.x, xyz.y, xyz.z, w)
        {
        }

        public static bool4 operator &(bool4 a, bool4 b) => new bool4(a.x & b.x, a.y & b.y, a.z & b.z, a.w & b.w);
        public static bool4 operator |(bool4 a, bool4 b) => new bool4(a.x | b.x, a.y | b.y, a.z | b.z, a.w | b.w);
        public static bool4 operator ^(bool4 a, bool4 b) => new bool4(a.x ^ b.x, a.y ^ b.y, a.z ^ b.z, a.w ^ b.w);
        public static bool4 operator !(bool4 a) => new bool4(!a.x, !a.y, !a.z, !a.w);

        public static bool4 operator ==(bool4 a, bool4 b) => new bool4(a.x == b.x, a.y == b.y, a.z == b.z, a.w == b.w);
        public static bool4 operator !=(bool4 a, bool4 b) => new bool4(a.x != b.x, a.y != b.y, a.z != b.z, a.w != b.w);

        public bool2 xy
        {
            get => new bool2(x, y);
            set
            {
                x = value.x;
                y = value.y;
            }
        }

        public bool2 xz
        {
            get => new bool2(x, z);
            set
            {
                x = value.x;
                z = value.y;
            }
        }

        public bool2 yz
        {
            get => new bool2(y, z);
            set
            {
                y = value.x;
                z = value.y;
            }
        }

        public bool3 xyz
        {
            get => new bool3(x, y, z);
            set
            {
                x = value.x;
                y = value.y;
                z = value.z;
            }
        }

        /// <summary>
        /// An index outside 0..3 always throws ArgumentOutOfRangeException here, while Unity throws
        /// ArgumentException, and only when collection checks are on.
        /// </summary>
        public bool this[int index]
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

        public bool Equals(bool4 other) => x == other.x && y == other.y && z == other.z && w == other.w;

        public override bool Equals(object obj) => obj is bool4 other && Equals(other);

        /// <summary>
        /// The hash comes from HashCode.Combine, so its values differ from Unity's, which uses
        /// math.hash.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(x, y, z, w);

        public override string ToString() => $"bool4({x}, {y}, {z}, {w})";
    }
}

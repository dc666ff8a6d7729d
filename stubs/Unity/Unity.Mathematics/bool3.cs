// Stand-in for Unity.Mathematics' bool3, not the real one: only the members this project calls.
using System;

namespace Unity.Mathematics
{
    [Serializable]
    public partial struct bool3 : IEquatable<bool3>
    {
        public bool x;
        public bool y;
        public bool z;

        public bool3(bool x, bool y, bool z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public bool3(bool v)
        {
            x = v;
            y = v;
            z = v;
        }

        public bool3(bool2 xy, bool z) : this(xy.x, xy.y, z)
        {
        }

        public static bool3 operator &(bool3 a, bool3 b) => new bool3(a.x & b.x, a.y & b.y, a.z & b.z);
        public static bool3 operator |(bool3 a, bool3 b) => new bool3(a.x | b.x, a.y | b.y, a.z | b.z);
        public static bool3 operator ^(bool3 a, bool3 b) => new bool3(a.x ^ b.x, a.y ^ b.y, a.z ^ b.z);
        public static bool3 operator !(bool3 a) => new bool3(!a.x, !a.y, !a.z);

        public static bool3 operator ==(bool3 a, bool3 b) => new bool3(a.x == b.x, a.y == b.y, a.z == b.z);
        public static bool3 operator !=(bool3 a, bool3 b) => new bool3(a.x != b.x, a.y != b.y, a.z != b.z);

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

        /// <summary>
        /// An index outside 0..2 always throws ArgumentOutOfRangeException here, while Unity throws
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

        public bool Equals(bool3 other) => x == other.x && y == other.y && z == other.z;

        public override bool Equals(object obj) => obj is bool3 other && Equals(other);

        /// <summary>
        /// The hash comes from HashCode.Combine, so its values differ from Unity's, which uses
        /// math.hash.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(x, y, z);

        public override string ToString() => $"bool3({x}, {y}, {z})";
    }
}

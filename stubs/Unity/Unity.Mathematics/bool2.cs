// Stand-in for Unity.Mathematics' bool2, not the real one: only the members this project calls.
using System;

namespace Unity.Mathematics
{
    [Serializable]
    public partial struct bool2 : IEquatable<bool2>
    {
        public bool x;
        public bool y;

        public bool2(bool x, bool y)
        {
            this.x = x;
            this.y = y;
        }

        public bool2(bool v)
        {
            x = v;
            y = v;
        }

        public static bool2 operator &(bool2 a, bool2 b) => new bool2(a.x & b.x, a.y & b.y);
        public static bool2 operator |(bool2 a, bool2 b) => new bool2(a.x | b.x, a.y | b.y);
        public static bool2 operator ^(bool2 a, bool2 b) => new bool2(a.x ^ b.x, a.y ^ b.y);
        public static bool2 operator !(bool2 a) => new bool2(!a.x, !a.y);

        public static bool2 operator ==(bool2 a, bool2 b) => new bool2(a.x == b.x, a.y == b.y);
        public static bool2 operator !=(bool2 a, bool2 b) => new bool2(a.x != b.x, a.y != b.y);

        /// <summary>
        /// An index outside 0..1 always throws ArgumentOutOfRangeException here, while Unity throws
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

        public bool Equals(bool2 other) => x == other.x && y == other.y;

        public override bool Equals(object obj) => obj is bool2 other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(x, y);

        public override string ToString() => $"bool2({x}, {y})";
    }
}

// Stand-in for Unity.Mathematics' float2, not the real one: only the members this project calls.
using System;

namespace Unity.Mathematics
{
    [Serializable]
    public partial struct float2 : IEquatable<float2>
    {
        public float x;
        public float y;

        public static readonly float2 zero;

        public float2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public float2(float v)
        {
            x = v;
            y = v;
        }

        public static implicit operator float2(float v) => new float2(v);

        public static implicit operator float2(int2 v) => new float2(v.x, v.y);

        public static implicit operator float2(uint2 v) => new float2(v.x, v.y);
        public static implicit operator UnityEngine.Vector2(float2 v) => new UnityEngine.Vector2(v.x, v.y);
        public static implicit operator float2(UnityEngine.Vector2 v) => new float2(v.x, v.y);

        public static float2 operator +(float2 a, float2 b) => new float2(a.x + b.x, a.y + b.y);
        public static float2 operator +(float2 a, float b) => new float2(a.x + b, a.y + b);
        public static float2 operator +(float a, float2 b) => new float2(a + b.x, a + b.y);
        public static float2 operator -(float2 a, float2 b) => new float2(a.x - b.x, a.y - b.y);
        public static float2 operator -(float2 a, float b) => new float2(a.x - b, a.y - b);
        public static float2 operator -(float a, float2 b) => new float2(a - b.x, a - b.y);
        public static float2 operator *(float2 a, float2 b) => new float2(a.x * b.x, a.y * b.y);
        public static float2 operator *(float2 a, float b) => new float2(a.x * b, a.y * b);
        public static float2 operator *(float a, float2 b) => new float2(a * b.x, a * b.y);
        public static float2 operator /(float2 a, float2 b) => new float2(a.x / b.x, a.y / b.y);
        public static float2 operator /(float2 a, float b) => new float2(a.x / b, a.y / b);
        public static float2 operator /(float a, float2 b) => new float2(a / b.x, a / b.y);
        public static float2 operator %(float2 a, float2 b) => new float2(a.x % b.x, a.y % b.y);
        public static float2 operator %(float2 a, float b) => new float2(a.x % b, a.y % b);
        public static float2 operator %(float a, float2 b) => new float2(a % b.x, a % b.y);
        public static float2 operator -(float2 a) => new float2(-a.x, -a.y);
        public static float2 operator ++(float2 a) => a + 1;
        public static float2 operator --(float2 a) => a - 1;
        public static bool2 operator <(float2 a, float2 b) => new bool2(a.x < b.x, a.y < b.y);
        public static bool2 operator <=(float2 a, float2 b) => new bool2(a.x <= b.x, a.y <= b.y);
        public static bool2 operator >(float2 a, float2 b) => new bool2(a.x > b.x, a.y > b.y);
        public static bool2 operator >=(float2 a, float2 b) => new bool2(a.x >= b.x, a.y >= b.y);

        public static bool2 operator ==(float2 a, float2 b) => new bool2(a.x == b.x, a.y == b.y);
        public static bool2 operator !=(float2 a, float2 b) => new bool2(a.x != b.x, a.y != b.y);

        /// <summary>
        /// An index outside 0..1 always throws ArgumentOutOfRangeException here, while Unity throws
        /// ArgumentException, and only when collection checks are on.
        /// </summary>
        public float this[int index]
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

        public bool Equals(float2 other) => x == other.x && y == other.y;

        public override bool Equals(object obj) => obj is float2 other && Equals(other);

        /// <summary>
        /// The hash comes from HashCode.Combine, so its values differ from Unity's, which uses
        /// math.hash.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(x, y);

        public override string ToString() => $"float2({x}, {y})";
    }
}

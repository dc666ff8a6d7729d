// Stand-in for Unity.Mathematics' math, not the real one: only the members this project calls.
using System;
using System.Runtime.CompilerServices;

namespace Unity.Mathematics
{
    public static partial class math
    {
        public const float PI = 3.14159274f;
        public const float EPSILON = 1.1920929E-07f;
        public const float INFINITY = float.PositiveInfinity;
        public const float FLT_MIN_NORMAL = 1.17549435E-38f;
        public const float TODEGREES = 57.29578f;
        public const float TORADIANS = 0.0174532924f;

        /// <summary>
        /// Math.Min returns NaN whenever either float is NaN, while Unity's math.min can return the
        /// other argument instead.
        /// </summary>
        public static float min(float a, float b) => Math.Min(a, b);
        public static int min(int a, int b) => Math.Min(a, b);
        public static uint min(uint a, uint b) => Math.Min(a, b);
        public static double min(double a, double b) => Math.Min(a, b);
        public static float2 min(float2 a, float2 b) => new float2(min(a.x, b.x), min(a.y, b.y));
        public static float3 min(float3 a, float3 b) => new float3(min(a.x, b.x), min(a.y, b.y), min(a.z, b.z));
        public static int2 min(int2 a, int2 b) => new int2(min(a.x, b.x), min(a.y, b.y));
        public static int3 min(int3 a, int3 b) => new int3(min(a.x, b.x), min(a.y, b.y), min(a.z, b.z));

        /// <summary>
        /// Math.Max returns NaN whenever either float is NaN, while Unity's math.max can return the
        /// other argument instead.
        /// </summary>
        public static float max(float a, float b) => Math.Max(a, b);
        public static int max(int a, int b) => Math.Max(a, b);
        public static uint max(uint a, uint b) => Math.Max(a, b);
        public static double max(double a, double b) => Math.Max(a, b);
        public static float2 max(float2 a, float2 b) => new float2(max(a.x, b.x), max(a.y, b.y));
        public static float3 max(float3 a, float3 b) => new float3(max(a.x, b.x), max(a.y, b.y), max(a.z, b.z));
        public static int2 max(int2 a, int2 b) => new int2(max(a.x, b.x), max(a.y, b.y));
        public static int3 max(int3 a, int3 b) => new int3(max(a.x, b.x), max(a.y, b.y), max(a.z, b.z));

        public static float abs(float x) => Math.Abs(x);
        /// <summary>
        /// Math.Abs throws OverflowException for int.MinValue, while Unity's math.abs returns
        /// int.MinValue without throwing.
        /// </summary>
        public static int abs(int x) => Math.Abs(x);
        public static float3 abs(float3 x) => new float3(abs(x.x), abs(x.y), abs(x.z));

        public static float clamp(float x, float a, float b) => max(a, min(b, x));
        public static int clamp(int x, int a, int b) => max(a, min(b, x));
        public static float3 clamp(float3 x, float3 a, float3 b) => max(a, min(b, x));
        public static float lerp(float x, float y, float s) => x + s * (y - x);
        public static float2 lerp(float2 x, float2 y, float s) => x + s * (y - x);
        public static float3 lerp(float3 x, float3 y, float s) => x + s * (y - x);
        public static float4 lerp(float4 x, float4 y, float s) => x + s * (y - x);
        public static float unlerp(float a, float b, float x) => (x - a) / (b - a);
        public static float remap(float a, float b, float c, float d, float x) => lerp(c, d, unlerp(a, b, x));

        public static float sqrt(float x) => MathF.Sqrt(x);
        public static float rsqrt(float x) => 1f / MathF.Sqrt(x);
        public static float sin(float x) => MathF.Sin(x);
        public static float cos(float x) => MathF.Cos(x);
        public static float floor(float x) => MathF.Floor(x);
        public static float3 floor(float3 x) => new float3(floor(x.x), floor(x.y), floor(x.z));
        public static float ceil(float x) => MathF.Ceiling(x);
        public static float round(float x) => MathF.Round(x, MidpointRounding.ToEven);
        public static float3 round(float3 x) => new float3(round(x.x), round(x.y), round(x.z));
        public static float radians(float x) => x * TORADIANS;
        public static float3 radians(float3 x) => x * TORADIANS;
        public static float select(float a, float b, bool c) => c ? b : a;
        public static int select(int a, int b, bool c) => c ? b : a;
        public static float3 select(float3 a, float3 b, bool c) => c ? b : a;

        public static bool all(bool2 x) => x.x && x.y;
        public static bool all(bool3 x) => x.x && x.y && x.z;
        public static bool all(bool4 x) => x.x && x.y && x.z && x.w;
        public static float dot(float2 x, float2 y) => x.x * y.x + x.y * y.y;
        public static float dot(float3 x, float3 y) => x.x * y.x + x.y * y.y + x.z * y.z;
        public static float dot(float4 x, float4 y) => x.x * y.x + x.y * y.y + x.z * y.z + x.w * y.w;
        public static float3 cross(float3 x, float3 y) => new float3(x.y * y.z - x.z * y.y, x.z * y.x - x.x * y.z, x.x * y.y - x.y * y.x);

        public static float lengthsq(float2 x) => dot(x, x);
        public static float lengthsq(float3 x) => dot(x, x);
        public static float length(float2 x) => sqrt(dot(x, x));
        public static float length(float3 x) => sqrt(dot(x, x));
        public static float distance(float2 x, float2 y) => length(y - x);
        public static float distance(float3 x, float3 y) => length(y - x);
        public static float distancesq(float2 x, float2 y) => lengthsq(y - x);
        public static float distancesq(float3 x, float3 y) => lengthsq(y - x);
        public static float2 normalize(float2 x) => rsqrt(dot(x, x)) * x;
        public static float3 normalize(float3 x) => rsqrt(dot(x, x)) * x;
        public static float4 normalize(float4 x) => rsqrt(dot(x, x)) * x;
        public static float3 up() => new float3(0f, 1f, 0f);
        public static float3 float3(float x, float y, float z) => new float3(x, y, z);
        public static int3 int3(int x, int y, int z) => new int3(x, y, z);

        public static quaternion mul(quaternion a, quaternion b)
        {
            float4 x = a.value, y = b.value;
            return new quaternion(
                x.w * y.x + x.x * y.w + x.y * y.z - x.z * y.y,
                x.w * y.y - x.x * y.z + x.y * y.w + x.z * y.x,
                x.w * y.z + x.x * y.y - x.y * y.x + x.z * y.w,
                x.w * y.w - x.x * y.x - x.y * y.y - x.z * y.z);
        }

        public static float3 mul(quaternion q, float3 v) => rotate(q, v);

        public static float3 mul(float3x3 m, float3 v) => m.c0 * v.x + m.c1 * v.y + m.c2 * v.z;

        public static float3 rotate(quaternion q, float3 v)
        {
            float3 u = new float3(q.value.x, q.value.y, q.value.z);
            float3 t = 2f * cross(u, v);
            return v + q.value.w * t + cross(u, t);
        }

        /// <summary>The unit quaternion of an orthonormal rotation matrix.</summary>
        public static quaternion quaternion(float3x3 m)
        {
            float trace = m.c0.x + m.c1.y + m.c2.z;
            if (trace > 0f)
            {
                float s = sqrt(trace + 1f) * 2f;
                return new quaternion((m.c1.z - m.c2.y) / s, (m.c2.x - m.c0.z) / s, (m.c0.y - m.c1.x) / s, 0.25f * s);
            }
            if (m.c0.x > m.c1.y && m.c0.x > m.c2.z)
            {
                float s = sqrt(1f + m.c0.x - m.c1.y - m.c2.z) * 2f;
                return new quaternion(0.25f * s, (m.c1.x + m.c0.y) / s, (m.c2.x + m.c0.z) / s, (m.c1.z - m.c2.y) / s);
            }
            if (m.c1.y > m.c2.z)
            {
                float s = sqrt(1f + m.c1.y - m.c0.x - m.c2.z) * 2f;
                return new quaternion((m.c1.x + m.c0.y) / s, 0.25f * s, (m.c2.y + m.c1.z) / s, (m.c2.x - m.c0.z) / s);
            }
            float s2 = sqrt(1f + m.c2.z - m.c0.x - m.c1.y) * 2f;
            return new quaternion((m.c2.x + m.c0.z) / s2, (m.c2.y + m.c1.z) / s2, 0.25f * s2, (m.c0.y - m.c1.x) / s2);
        }

    }
}

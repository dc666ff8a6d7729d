// Stand-in for Unity.Mathematics' quaternion, not the real one: only the members this project calls.
using System;

namespace Unity.Mathematics
{
    [Serializable]
    public partial struct quaternion : IEquatable<quaternion>
    {
        public float4 value;

        public static readonly quaternion identity = new quaternion(0f, 0f, 0f, 1f);

        public quaternion(float x, float y, float z, float w)
        {
            value = new float4(x, y, z, w);
        }

        public quaternion(float4 value)
        {
            this.value = value;
        }

        public quaternion(float3x3 m)
        {
            this = math.quaternion(m);
        }

        public static implicit operator UnityEngine.Quaternion(quaternion q) => new UnityEngine.Quaternion(q.value.x, q.value.y, q.value.z, q.value.w);

        public static implicit operator quaternion(UnityEngine.Quaternion q) => new quaternion(q.x, q.y, q.z, q.w);

        public static implicit operator quaternion(float4 v) => new quaternion(v);

        /// <summary>Rotation by Euler angles in radians, applied z, then x, then y (Unity's order).</summary>
        public static quaternion Euler(float3 xyz)
        {
            float3 s = new float3(math.sin(0.5f * xyz.x), math.sin(0.5f * xyz.y), math.sin(0.5f * xyz.z));
            float3 c = new float3(math.cos(0.5f * xyz.x), math.cos(0.5f * xyz.y), math.cos(0.5f * xyz.z));
            return new quaternion(
                s.x * c.y * c.z + c.x * s.y * s.z,
                c.x * s.y * c.z - s.x * c.y * s.z,
                c.x * c.y * s.z - s.x * s.y * c.z,
                c.x * c.y * c.z + s.x * s.y * s.z);
        }

        /// <summary>
        /// Unity.Mathematics also takes an optional RotationOrder here; this stub has none and
        /// always uses the z, x, y order.
        /// </summary>
        public static quaternion Euler(float x, float y, float z) => Euler(new float3(x, y, z));

        public static quaternion LookRotation(float3 forward, float3 up)
        {
            float3 t = math.normalize(math.cross(up, forward));
            return math.quaternion(new float3x3(t, math.cross(forward, t), forward));
        }

        public bool Equals(quaternion other) => value.Equals(other.value);

        public override bool Equals(object obj) => obj is quaternion other && Equals(other);

        public override int GetHashCode() => value.GetHashCode();

        public override string ToString() => $"quaternion({value.x}f, {value.y}f, {value.z}f, {value.w}f)";
    }
}

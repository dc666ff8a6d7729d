using Unity.Mathematics;
using UnityEngine;

namespace JALTETOR
{
    public static class Vector3Extensions
    {
        public static float3 ToFloat3(this Vector3 v) => new float3(v.x, v.y, v.z);
    }
}

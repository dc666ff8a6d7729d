using System.Runtime.CompilerServices;
using UnityEngine;
using Unity.Burst;
using Unity.Mathematics;
using static Unity.Mathematics.math;
using float3x2 = Unity.Mathematics.float3x2;

namespace BELLENO.Core.Maths
{
    /// <summary>
    /// Holds the plane as dot(_normal, p) + _distance = 0, the same sign convention as
    /// UnityEngine.Plane.
    /// </summary>
    public struct BurstablePlane
    {
        public float3 _normal;
        public float _distance;

        public BurstablePlane(Vector3 normal, Vector3 point)
        {
            _normal = normal;
            // _normal is kept as given, without normalizing. Example: normal (0,1,0) through
            // (0,2,0) gives _distance -2.
            _distance = -dot(_normal, point);
        }

        /// <summary>
        /// <see cref="Plane.Raycast(Ray, out float)"/> implementation for Unity Plane and Unity Ray
        /// </summary>
        /// <param name="ray"></param>
        /// <param name="outRayDistance"></param>
        /// <returns></returns>
        [BurstCompile]
        public bool Raycast(ref BurstableRay ray, out float outRayDistance)
        {
           
           float3 vector3 = ray._origin;
           var norm = _normal;
          float3 vector3_2 = ray._direction;
            var num1 = dot(norm, vector3_2);
            // This divides before the parallel test, so an Inf or NaN from a zero num1 is thrown
            // away below. Example: origin 0, direction up, plane above gives (0 + 2) / 1 = 2.
            var num2 = (-dot(norm, vector3) - _distance) / num1;
          
            if (abs(num1)<=9.999999747378752E-06)
            {
                outRayDistance = 0.0f;
                return false;
            }
            else if (num2 < 0.0f)
            {
                outRayDistance = 0.0f;
                return false;
            }
            else
                outRayDistance = num2;

            return true;
        }
    }
}

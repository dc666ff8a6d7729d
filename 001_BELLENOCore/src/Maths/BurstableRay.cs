/*
 * Copies a UnityEngine Ray into float3 fields that BurstablePlane.Raycast reads, and turns a hit
 * distance back into a point.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using Unity.Burst;
using Unity.Mathematics;
using static Unity.Mathematics.math;
using float3x2 = Unity.Mathematics.float3x2;

namespace BELLENO.Core.Maths
{
    public struct BurstableRay
    {
        public float3 _origin;
        public float3 _direction;

        public BurstableRay(Ray ray)
        {
            _origin = ray.origin;
            _direction = ray.direction;
        }

        /// <summary>
        /// Distance counts in lengths of _direction, so origin 0, direction (0,1,0) and distance 2
        /// give (0,2,0).
        /// </summary>
        public float3 GetPoint(float distance) => _origin + distance * _direction;
    }
}

using System;
using Unity.Mathematics;
using Unity.Entities;
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Blittable form of a float3 variable: a fixed value, or an index into the graph's EDBVector3 buffer.
    /// </summary>
    [Serializable()]
    public struct Vector3Blittable : IVarBlittable<float3>
    {
        [SerializeField] private bool _isNotNull;
        [SerializeField] private bool _isDynamic;
        [SerializeField] private int  _indexInBuffer;
        [SerializeField] private float3 _staticValue;

        public bool IsNotNull   { get => _isNotNull; set => _isNotNull = value; }
        public bool IsDynamic   { get => _isDynamic; set => _isDynamic = value; }
        public int IndexInBuffer { get => _indexInBuffer; set => _indexInBuffer = value; }
        public float3 StaticValue   { get => _staticValue; set => _staticValue = value; }

        /// <summary>
        /// The variable the vector is read from when it comes from outside the task (null when
        /// not), the kind of variable, and its index in the graph's variables.
        /// </summary>
        public BELLENO.Core.Entities.IBlittable<Vector3Blittable> Blittable;
        public VarType Source;
        public int VectorVarIdx;

        public float3 GetIn(Entity graphEntity) => this.GetIn<EDBVector3, Vector3Blittable, float3>(graphEntity);
        public void SetIn(Entity graphEntity, float3 value) => this.SetIn<EDBVector3, Vector3Blittable, float3>(graphEntity, value);
        public float3 GetIn(in DynamicBuffer<EDBVector3> buffer) => this.GetIn<EDBVector3, Vector3Blittable, float3>(in buffer);
        public void SetIn(ref DynamicBuffer<EDBVector3> buffer, float3 value) => this.SetIn<EDBVector3, Vector3Blittable, float3>(ref buffer, value);
        public int GetNameHashIn(Entity graphEntity) => this.GetNameHashIn<EDBVector3, Vector3Blittable, float3>(graphEntity);
    }
}

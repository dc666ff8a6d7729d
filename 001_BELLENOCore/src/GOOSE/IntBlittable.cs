using System;
using Unity.Entities;
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Blittable form of a int variable: a fixed value, or an index into the graph's EDBInt buffer.
    /// </summary>
    [Serializable()]
    public struct IntBlittable : IVarBlittable<int>
    {
        [SerializeField] private bool _isNotNull;
        [SerializeField] private bool _isDynamic;
        [SerializeField] private int  _indexInBuffer;
        [SerializeField] private int _staticValue;

        public bool IsNotNull   { get => _isNotNull; set => _isNotNull = value; }
        public bool IsDynamic   { get => _isDynamic; set => _isDynamic = value; }
        public int IndexInBuffer { get => _indexInBuffer; set => _indexInBuffer = value; }
        public int StaticValue   { get => _staticValue; set => _staticValue = value; }

        /// <summary>
        /// The blittable form of an int variable.
        /// </summary>
        public IntBlittable(IInt source)
        {
            // A null source gives the default value, with IsNotNull false, unlike Zero, which is a
            // fixed 0 flagged as set.
            this = source != null ? source.GetBlittable() : default;
        }

        /// <summary>
        /// A fixed 0.
        /// </summary>
        public static readonly IntBlittable Zero = new IntBlittable { IsNotNull = true };

        /// <summary>
        /// Entity forms fetch the graph entity's buffer from the default injection world; a static
        /// variable returns StaticValue without touching it.
        /// </summary>
        public int GetIn(Entity graphEntity) => this.GetIn<EDBInt, IntBlittable, int>(graphEntity);
        public void SetIn(Entity graphEntity, int value) => this.SetIn<EDBInt, IntBlittable, int>(graphEntity, value);
        /// <summary>
        /// Buffer forms let a caller that already holds the buffer skip the EntityManager lookup.
        /// </summary>
        public int GetIn(in DynamicBuffer<EDBInt> buffer) => this.GetIn<EDBInt, IntBlittable, int>(in buffer);
        public void SetIn(ref DynamicBuffer<EDBInt> buffer, int value) => this.SetIn<EDBInt, IntBlittable, int>(ref buffer, value);
        /// <summary>
        /// Gives 0 for a static variable or for a name hash not found in the buffer.
        /// </summary>
        public int GetNameHashIn(Entity graphEntity) => this.GetNameHashIn<EDBInt, IntBlittable, int>(graphEntity);
    }
}

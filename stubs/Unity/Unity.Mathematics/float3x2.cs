// Stand-in for Unity.Mathematics' float3x2, not the real one: only the members this project calls.
using System;

namespace Unity.Mathematics
{
    [Serializable]
    public partial struct float3x2 : IEquatable<float3x2>
    {
        public float3 c0;
        public float3 c1;

        public float3x2(float3 c0, float3 c1)
        {
            this.c0 = c0;
            this.c1 = c1;
        }

        /// <summary>
        /// Returns a copy, while Unity's indexer returns ref float3.
        /// </summary>
        public float3 this[int index]
        {
            get => index == 0 ? c0 : index == 1 ? c1 : throw new ArgumentOutOfRangeException(nameof(index));
            set
            {
                if (index == 0) c0 = value;
                else if (index == 1) c1 = value;
                else throw new ArgumentOutOfRangeException(nameof(index));
            }
        }

        public bool Equals(float3x2 other) => c0.Equals(other.c0) && c1.Equals(other.c1);

        public override bool Equals(object obj) => obj is float3x2 other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(c0, c1);
    }
}

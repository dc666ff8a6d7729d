// Stand-in for the Unity engine's UnityEngine.Rendering.VertexAttributeDescriptor, not the real one: only the members this project calls.
using System;

namespace UnityEngine.Rendering
{
    public struct VertexAttributeDescriptor : IEquatable<VertexAttributeDescriptor>
    {
        public VertexAttribute attribute { get; set; }
        public VertexAttributeFormat format { get; set; }
        public int dimension { get; set; }
        public int stream { get; set; }

        public VertexAttributeDescriptor(VertexAttribute attribute = VertexAttribute.Position, VertexAttributeFormat format = VertexAttributeFormat.Float32, int dimension = 3, int stream = 0)
        {
            this.attribute = attribute;
            this.format = format;
            this.dimension = dimension;
            this.stream = stream;
        }

        public bool Equals(VertexAttributeDescriptor other) => attribute == other.attribute && format == other.format && dimension == other.dimension && stream == other.stream;
        public override bool Equals(object other) => other is VertexAttributeDescriptor d && Equals(d);
        public override int GetHashCode() => ((int)attribute * 397) ^ ((int)format * 31) ^ (dimension * 7) ^ stream;
    }
}

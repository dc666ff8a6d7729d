// Stand-in for the Unity engine's UnityEngine.Mesh, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Unity.Collections;
using UnityEngine.Rendering;

namespace UnityEngine
{
    /// <summary>Mesh data held in arrays; bounds and normals are worked out from the vertices.</summary>
    public sealed class Mesh : Object
    {
        private Vector3[] m_Vertices = new Vector3[0];
        private Vector3[] m_Normals = new Vector3[0];
        private Vector4[] m_Tangents = new Vector4[0];
        private Color[] m_Colors = new Color[0];
        private Vector2[] m_UV = new Vector2[0];
        private Vector2[] m_UV2 = new Vector2[0];
        private readonly List<int[]> m_SubMeshes = new List<int[]> { new int[0] };

        public Mesh()
        {
        }
        public Bounds bounds { get; set; }
        public int vertexCount => m_Vertices.Length;

        public int subMeshCount
        {
            get => m_SubMeshes.Count;
            set
            {
                while (m_SubMeshes.Count < value) m_SubMeshes.Add(new int[0]);
                while (m_SubMeshes.Count > value && m_SubMeshes.Count > 1) m_SubMeshes.RemoveAt(m_SubMeshes.Count - 1);
            }
        }

        public Vector3[] vertices { get => (Vector3[])m_Vertices.Clone(); set => m_Vertices = (Vector3[])value.Clone(); }
        public Vector3[] normals { get => (Vector3[])m_Normals.Clone(); set => m_Normals = (Vector3[])value.Clone(); }
        public Color[] colors { get => (Color[])m_Colors.Clone(); set => m_Colors = (Color[])value.Clone(); }
        public Vector2[] uv { get => (Vector2[])m_UV.Clone(); set => m_UV = (Vector2[])value.Clone(); }
        public Vector2[] uv2 { get => (Vector2[])m_UV2.Clone(); set => m_UV2 = (Vector2[])value.Clone(); }

        public int[] triangles
        {
            get
            {
                List<int> all = new List<int>();
                foreach (int[] sub in m_SubMeshes) all.AddRange(sub);
                return all.ToArray();
            }
            set
            {
                m_SubMeshes.Clear();
                m_SubMeshes.Add((int[])value.Clone());
                RecalculateBounds();
            }
        }

        public void Clear() => Clear(true);

        public void Clear(bool keepVertexLayout)
        {
            m_Vertices = new Vector3[0];
            m_Normals = new Vector3[0];
            m_Tangents = new Vector4[0];
            m_Colors = new Color[0];
            m_UV = new Vector2[0];
            m_UV2 = new Vector2[0];
            m_SubMeshes.Clear();
            m_SubMeshes.Add(new int[0]);
            bounds = new Bounds();
        }
        public void SetColors(List<Color> inColors) => m_Colors = inColors.ToArray();
        public void SetColors(Color[] inColors) => m_Colors = (Color[])inColors.Clone();
        public void SetColors(List<Color32> inColors) => m_Colors = inColors.ConvertAll(c => (Color)c).ToArray();
        public void SetUVs(int channel, List<Vector2> uvs)
        {
            if (channel == 0) m_UV = uvs.ToArray();
            else if (channel == 1) m_UV2 = uvs.ToArray();
        }
        /// <summary>
        /// Only channels 0 and 1 are kept and any other channel is dropped silently, unlike Unity,
        /// which accepts UV channels 0 to 7.
        /// </summary>
        public void SetUVs(int channel, Vector2[] uvs)
        {
            if (channel == 0) m_UV = (Vector2[])uvs.Clone();
            else if (channel == 1) m_UV2 = (Vector2[])uvs.Clone();
        }
        public void GetUVs(int channel, List<Vector2> uvs)
        {
            uvs.Clear();
            uvs.AddRange(channel == 0 ? m_UV : channel == 1 ? m_UV2 : new Vector2[0]);
        }

        public void SetTriangles(int[] triangles, int submesh, bool calculateBounds)
        {
            subMeshCount = Math.Max(subMeshCount, submesh + 1);
            m_SubMeshes[submesh] = (int[])triangles.Clone();
            if (calculateBounds) RecalculateBounds();
        }
        /// <summary>
        /// The topology is ignored: the indices are stored and later read as triangles, whereas
        /// Unity keeps lines or points as such.
        /// </summary>
        public void SetIndices(int[] indices, MeshTopology topology, int submesh) => SetTriangles(indices, submesh, true);
        public void SetIndices(List<int> indices, MeshTopology topology, int submesh) => SetTriangles(indices.ToArray(), submesh, true);

        public void RecalculateBounds()
        {
            if (m_Vertices.Length == 0)
            {
                bounds = new Bounds();
                return;
            }
            Vector3 min = m_Vertices[0], max = m_Vertices[0];
            foreach (Vector3 v in m_Vertices)
            {
                min = Vector3.Min(min, v);
                max = Vector3.Max(max, v);
            }
            Bounds b = new Bounds();
            b.SetMinMax(min, max);
            bounds = b;
        }

        public void RecalculateNormals()
        {
            Vector3[] normals = new Vector3[m_Vertices.Length];
            foreach (int[] sub in m_SubMeshes)
            {
                for (int i = 0; i + 2 < sub.Length; i += 3)
                {
                    Vector3 a = m_Vertices[sub[i]], b = m_Vertices[sub[i + 1]], c = m_Vertices[sub[i + 2]];
                    Vector3 n = Vector3.Cross(b - a, c - a);
                    normals[sub[i]] += n;
                    normals[sub[i + 1]] += n;
                    normals[sub[i + 2]] += n;
                }
            }
            for (int i = 0; i < normals.Length; i++) normals[i] = normals[i].normalized;
            m_Normals = normals;
        }

        internal void CopyFrom(Mesh other)
        {
            m_Vertices = (Vector3[])other.m_Vertices.Clone();
            m_Normals = (Vector3[])other.m_Normals.Clone();
            m_Tangents = (Vector4[])other.m_Tangents.Clone();
            m_Colors = (Color[])other.m_Colors.Clone();
            m_UV = (Vector2[])other.m_UV.Clone();
            m_UV2 = (Vector2[])other.m_UV2.Clone();
            m_SubMeshes.Clear();
            foreach (int[] sub in other.m_SubMeshes) m_SubMeshes.Add((int[])sub.Clone());
            bounds = other.bounds;
        }

        /// <summary>Writable mesh data for jobs: vertex streams and indices kept as arrays until applied to a Mesh.</summary>
        public struct MeshDataArray : IDisposable
        {
            private readonly MeshData[] m_Data;

            internal MeshDataArray(int count)
            {
                m_Data = new MeshData[count];
                for (int i = 0; i < count; i++) m_Data[i] = new MeshData(new MeshDataStore());
            }

            public int Length => m_Data.Length;
            public MeshData this[int index] => m_Data[index];

            /// <summary>
            /// Does nothing here; in Unity the mesh data can no longer be used once disposed.
            /// </summary>
            public void Dispose()
            {
            }
        }

        internal sealed class MeshDataStore
        {
            public int VertexCount;
            public VertexAttributeDescriptor[] Attributes = new VertexAttributeDescriptor[0];
            public readonly Dictionary<int, Func<byte[]>> Streams = new Dictionary<int, Func<byte[]>>();
            public readonly Dictionary<int, object> StreamArrays = new Dictionary<int, object>();
            public int IndexCount;
            public IndexFormat IndexFormat;
            public Func<int[]> Indices;
            public object IndexArray;
            public readonly List<SubMeshDescriptor> SubMeshes = new List<SubMeshDescriptor>();
        }

        public struct MeshData
        {
            private readonly MeshDataStore m_Store;

            internal MeshData(MeshDataStore store)
            {
                m_Store = store;
            }

            internal MeshDataStore Store => m_Store;

            public int vertexCount => m_Store.VertexCount;

            public int subMeshCount
            {
                get => m_Store.SubMeshes.Count;
                set
                {
                    while (m_Store.SubMeshes.Count < value) m_Store.SubMeshes.Add(new SubMeshDescriptor());
                    while (m_Store.SubMeshes.Count > value) m_Store.SubMeshes.RemoveAt(m_Store.SubMeshes.Count - 1);
                }
            }

            public void SetVertexBufferParams(int vertexCount, params VertexAttributeDescriptor[] attributes)
            {
                m_Store.VertexCount = vertexCount;
                m_Store.Attributes = (VertexAttributeDescriptor[])attributes.Clone();
                m_Store.Streams.Clear();
                m_Store.StreamArrays.Clear();
            }

            public void SetIndexBufferParams(int indexCount, IndexFormat format)
            {
                m_Store.IndexCount = indexCount;
                m_Store.IndexFormat = format;
                m_Store.Indices = null;
                m_Store.IndexArray = null;
            }

            public NativeArray<T> GetVertexData<T>(int stream = 0) where T : struct
            {
                if (m_Store.StreamArrays.TryGetValue(stream, out object existing) && existing is NativeArray<T> same) return same;
                int streamSize = 0;
                foreach (VertexAttributeDescriptor a in m_Store.Attributes)
                {
                    if (a.stream == stream) streamSize += FormatSize(a.format) * a.dimension;
                }
                int elementSize = Marshal.SizeOf<T>();
                int length = elementSize == 0 ? 0 : m_Store.VertexCount * streamSize / elementSize;
                NativeArray<T> data = new NativeArray<T>(length, Allocator.Persistent);
                m_Store.StreamArrays[stream] = data;
                m_Store.Streams[stream] = () => MemoryMarshal.AsBytes(data.ToArray().AsSpan()).ToArray();
                return data;
            }

            public NativeArray<T> GetIndexData<T>() where T : struct
            {
                if (m_Store.IndexArray is NativeArray<T> same) return same;
                int elementSize = Marshal.SizeOf<T>();
                int indexSize = m_Store.IndexFormat == IndexFormat.UInt16 ? 2 : 4;
                NativeArray<T> data = new NativeArray<T>(m_Store.IndexCount * indexSize / elementSize, Allocator.Persistent);
                m_Store.IndexArray = data;
                bool shortIndices = m_Store.IndexFormat == IndexFormat.UInt16;
                m_Store.Indices = () =>
                {
                    byte[] bytes = MemoryMarshal.AsBytes(data.ToArray().AsSpan()).ToArray();
                    int[] result = new int[bytes.Length / (shortIndices ? 2 : 4)];
                    for (int i = 0; i < result.Length; i++) result[i] = shortIndices ? BitConverter.ToUInt16(bytes, i * 2) : BitConverter.ToInt32(bytes, i * 4);
                    return result;
                };
                return data;
            }

            public void SetSubMesh(int index, SubMeshDescriptor desc, MeshUpdateFlags flags = MeshUpdateFlags.Default)
            {
                // Unity throws for an index at or past subMeshCount; this stub grows the list
                // instead. The flags are ignored as well, so the sub-mesh bounds stay as given
                // rather than being recalculated as Unity's default flags do.
                if (index >= m_Store.SubMeshes.Count) subMeshCount = index + 1;
                m_Store.SubMeshes[index] = desc;
            }

            internal static int FormatSize(VertexAttributeFormat format)
            {
                switch (format)
                {
                    case VertexAttributeFormat.Float32:
                    case VertexAttributeFormat.UInt32:
                    case VertexAttributeFormat.SInt32:
                        return 4;
                    case VertexAttributeFormat.Float16:
                    case VertexAttributeFormat.UNorm16:
                    case VertexAttributeFormat.SNorm16:
                    case VertexAttributeFormat.UInt16:
                    case VertexAttributeFormat.SInt16:
                        return 2;
                    default:
                        return 1;
                }
            }
        }

        public static MeshDataArray AllocateWritableMeshData(int meshCount) => new MeshDataArray(meshCount);

        public static void ApplyAndDisposeWritableMeshData(MeshDataArray data, Mesh mesh, MeshUpdateFlags flags = MeshUpdateFlags.Default)
        {
            mesh.ApplyStreams(data[0].Store);
            data.Dispose();
        }

        public static void ApplyAndDisposeWritableMeshData(MeshDataArray data, Mesh[] meshes, MeshUpdateFlags flags = MeshUpdateFlags.Default)
        {
            for (int i = 0; i < meshes.Length; i++) meshes[i].ApplyStreams(data[i].Store);
            data.Dispose();
        }

        /// <summary>Reads positions, normals, colours and first UVs out of the written streams.</summary>
        internal void ApplyStreams(MeshDataStore store)
        {
            int n = store.VertexCount;
            Vector3[] positions = new Vector3[n];
            Vector3[] normals = null;
            Color[] colors = null;
            Vector2[] uvs = null;
            Dictionary<int, byte[]> bytes = new Dictionary<int, byte[]>();
            Dictionary<int, int> strides = new Dictionary<int, int>();
            foreach (VertexAttributeDescriptor a in store.Attributes)
            {
                strides.TryGetValue(a.stream, out int stride);
                strides[a.stream] = stride + MeshData.FormatSize(a.format) * a.dimension;
            }
            Dictionary<int, int> offsets = new Dictionary<int, int>();
            foreach (VertexAttributeDescriptor a in store.Attributes)
            {
                offsets.TryGetValue(a.stream, out int offset);
                offsets[a.stream] = offset + MeshData.FormatSize(a.format) * a.dimension;
                if (!store.Streams.TryGetValue(a.stream, out Func<byte[]> read)) continue;
                if (!bytes.TryGetValue(a.stream, out byte[] data)) bytes[a.stream] = data = read();
                int stride = strides[a.stream];
                for (int v = 0; v < n && (v + 1) * stride <= data.Length; v++)
                {
                    int at = v * stride + offset;
                    // Only Float32 and UNorm8 components are decoded and any other format reads as
                    // 0, unlike Unity, which applies every format.
                    float Component(int i) => a.format == VertexAttributeFormat.Float32 ? BitConverter.ToSingle(data, at + i * 4)
                        : a.format == VertexAttributeFormat.UNorm8 ? data[at + i] / 255f : 0f;
                    // Tangents and UV channels past the first are never read from the streams
                    // here, unlike Unity, which applies every attribute written.
                    switch (a.attribute)
                    {
                        case VertexAttribute.Position:
                            positions[v] = new Vector3(Component(0), a.dimension > 1 ? Component(1) : 0f, a.dimension > 2 ? Component(2) : 0f);
                            break;
                        case VertexAttribute.Normal:
                            (normals ??= new Vector3[n])[v] = new Vector3(Component(0), Component(1), Component(2));
                            break;
                        case VertexAttribute.Color:
                            (colors ??= new Color[n])[v] = new Color(Component(0), Component(1), Component(2), a.dimension > 3 ? Component(3) : 1f);
                            break;
                        case VertexAttribute.TexCoord0:
                            (uvs ??= new Vector2[n])[v] = new Vector2(Component(0), a.dimension > 1 ? Component(1) : 0f);
                            break;
                    }
                }
            }
            m_Vertices = positions;
            m_Normals = normals ?? new Vector3[0];
            m_Colors = colors ?? new Color[0];
            m_UV = uvs ?? new Vector2[0];
            int[] indices = store.Indices != null ? store.Indices() : new int[0];
            m_SubMeshes.Clear();
            Bounds total = new Bounds();
            bool first = true;
            foreach (SubMeshDescriptor sub in store.SubMeshes)
            {
                int count = Math.Max(0, Math.Min(sub.indexCount, indices.Length - sub.indexStart));
                int[] part = new int[count];
                for (int i = 0; i < count; i++) part[i] = indices[sub.indexStart + i] + sub.baseVertex;
                m_SubMeshes.Add(part);
                if (first) total = sub.bounds;
                else total.Encapsulate(sub.bounds);
                first = false;
            }
            if (m_SubMeshes.Count == 0) m_SubMeshes.Add(indices);
            bounds = total;
        }
    }
}

/*
 * Holds one public array per mesh data stream (positions, normals, tangents, eight UV channels,
 * colours and triangle indices), plus readonly presence flags and vertex and triangle counts that
 * only this class can set.
 */
using UnityEngine;

namespace BELLENO.Core.Rendering
{
	public class MeshStreamsCache
	{
		/// <summary>
		/// Each flag pairs by name with an array below; HasUV0 through HasUV7 match UV0 through
		/// UV7.
		/// </summary>
		public struct MeshStreamsCacheInit
		{
			public bool HasVertexes;
			public bool HasNormals;
			public bool HasTangents;
			public bool HasUV0;
			public bool HasUV1;
			public bool HasUV2;
			public bool HasUV3;
			public bool HasUV4;
			public bool HasUV5;
			public bool HasUV6;
			public bool HasUV7;
			public bool HasColors;
			public bool HasTris;
		}

		public Vector3[] Vertexes;
		public Vector3[] Normals;
		public Vector4[] Tangents;
		public Vector4[] UV0;
		public Vector4[] UV1;
		public Vector4[] UV2;
		public Vector4[] UV3;
		public Vector4[] UV4;
		public Vector4[] UV5;
		public Vector4[] UV6;
		public Vector4[] UV7;
		public Color[] Colors;
		public int[] Tris;
		private readonly MeshStreamsCache.MeshStreamsCacheInit _init;

		public int NumAllocatedVerts { get; private set; }
		public int NumAllocatedTris { get; private set; }
	}
}

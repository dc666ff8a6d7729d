/*
 * Tool function data for blending terrain edges: an edge material and a min/max pair of texture
 * indices for each edge shape.
 */
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class LandscapeToolFunctionTerrainBlendDefinition : LandscapeToolFunctionDefinition
	{
		public AssetReferenceT<UnityEngine.Material> EdgeMaterial;

		/// <summary>
		/// Each shape, from inner corner through to island, has its own pair of texture index
		/// bounds.
		/// </summary>
		public int InnerCornerTextureMinIndex;

		public int InnerCornerTextureMaxIndex;

		public int OuterCornerTextureMinIndex;

		public int OuterCornerTextureMaxIndex;

		public int EndTextureMinIndex;

		public int EndTextureMaxIndex;

		public int SingleEdgeTextureMinIndex;

		public int SingleEdgeTextureMaxIndex;

		public int ParallelEdgeTextureMinIndex;

		public int ParallelEdgeTextureMaxIndex;

		public int IslandTextureMinIndex;

		public int IslandTextureMaxIndex;
	}
}

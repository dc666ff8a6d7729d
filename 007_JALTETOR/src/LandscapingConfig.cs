using System.Collections.Generic;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	/// <summary>
	/// Asset references are Addressables keys, so each must be loaded before use and released by
	/// whoever loads it.
	/// </summary>
	public class LandscapingConfig : ScriptableObjectWithID
	{
		public int LandscapingTextureArraySize;

		public bool DisableUserTerrainEditing;

		public bool NoTerrainLayer;

		public bool CanBulldozeTerrain;

		public AssetReferenceT<GameObject> ArrowPrefab;

		public AssetReferenceT<Material> ArrowLineMaterial;

		public float ArrowLineThickness;

		/// <summary>
		/// Terrain is split into partitions of this many cells per side, and
		/// NumPartitionsToProcessPerFrame of them are handled each frame, so raising either spreads
		/// less work over more frames.
		/// </summary>
		public int PartitionSizeInCells;

		public int NumPartitionsToProcessPerFrame;

		/// <summary>
		/// Path nav mesh rebuild requests wait this many frames, so several edits in a row can
		/// share one rebuild.
		/// </summary>
		public int FrameDelayForPathNavMeshRebuildRequests;

		public AssetReferenceT<Material> LandscapingToolHighlightAddMaterial;

		public AssetReferenceT<Material> LandscapingToolHighlightRemoveMaterial;

		public AssetReferenceT<Material> LandscapingToolPaintAddMaterial;

		public AssetReferenceT<Material> LandscapingToolPaintRemoveMaterial;

		public List<LandscapeBrushDefinition> BrushesTerrain;

		public List<LandscapeBrushDefinition> BrushesPavements;

		public List<LandscapeBrushDefinition> BrushesNewlyAdded;

		public List<LandscapeBrushDefinition> BrushLayers;

		public int RestoredTerrainBrushID;

		public AssetReferenceT<Texture2D> DefaultBlackTexture;

		public AssetReferenceT<Texture2D> DefaultBumpTexture;

		public AssetReferenceT<Texture2D> DefaultWhiteTexture;

		public float TextureArrayMipMapBias;

		public AssetReferenceT<Material> PavementEdgingMaterial;

		public AssetReferenceT<Mesh> PavementStraightMesh;

		public AssetReferenceT<Mesh> PavementRoundedCornerMesh;

		public AssetReferenceT<Mesh> PavementDiagonalCornerMesh;

		public AssetReferenceT<Mesh> PavementCrossSectionMesh;

		public AssetReferenceT<Texture2DArray> PavementAlphaTextureArray;

		public LandscapeBlendProfile PavementBlendProfileRoundedEdges;

		public LandscapeBlendProfile PavementBlendProfileDiagonal;

		public AssetReferenceT<Material> PlotEdgingMaterial;

		public AssetReferenceT<Mesh> PlotStraightMesh;

		public AssetReferenceT<Mesh> PlotCornerMesh;

		public AssetReferenceT<Mesh> PlotTJunctionMesh;

		public AssetReferenceT<Mesh> PlotCrossMesh;

		/// <summary>
		/// Line-drag pitch starts at LineDragStartingPitch and rises by LineDragPitchIncrement per
		/// step, stopping at LineDragMaxPitch; with 1, 0.1 and 1.5 it reaches the cap after five
		/// steps.
		/// </summary>
		public float LineDragStartingPitch;

		public float LineDragPitchIncrement;

		public float LineDragMaxPitch;

		public AssetReferenceT<Material> LandscapeDebugMaterial;
	}
}

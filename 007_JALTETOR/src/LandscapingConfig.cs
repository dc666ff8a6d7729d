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

		/// <summary>
		/// The shader of the landscape's mega material, and the sky cubemap it reflects.
		/// </summary>
		public Shader MegaMaterialShader;

		public Texture SkyCubemapTexture;

		/// <summary>
		/// An asset reference the landscape build looks up by name (a material or texture name).
		/// </summary>
		[System.Serializable]
		public class NamedAssetReference
		{
			public string Name;
			public AssetReference Reference;
		}

		public List<NamedAssetReference> NamedAssetReferences = new List<NamedAssetReference>();

		/// <summary>
		/// The terrain states a landscaping item can switch on for the campus.
		/// </summary>
		public enum TerrainState
		{
			None,
		}

		/// <summary>
		/// A landscaping floor: the indices its bit flags give (what the floor connects to).
		/// </summary>
		[System.Serializable]
		public class Entry
		{
			[System.Serializable]
			public class BitFlags
			{
				public MLandscaping.FloorConnectsTo FloorConnectsToIndices;
			}

			public BitFlags BitFlagIndices = new BitFlags();
		}

		public List<Entry> LandscapeFloorEntries = new List<Entry>();

		public Shader MegaShader() => MegaMaterialShader;

		public Texture SkyCubemap() => SkyCubemapTexture;

		/// <summary>
		/// The first terrain brush: the brush the landscape starts with when it has none.
		/// </summary>
		public LandscapeBrushDefinition BrushDefinitionDefault()
		{
			return BrushesTerrain != null && BrushesTerrain.Count > 0 ? BrushesTerrain[0] : null;
		}

		/// <summary>
		/// The reference stored under the name, or an empty reference (whose key is not valid).
		/// </summary>
		public AssetReference GetAssetReferenceT<T>(string name) where T : Object
		{
			foreach (NamedAssetReference entry in NamedAssetReferences)
			{
				if (entry.Name == name && entry.Reference != null)
					return entry.Reference;
			}
			return new AssetReference();
		}

		/// <summary>
		/// The references whose names start with the prefix, in config order.
		/// </summary>
		public IEnumerable<AssetReferenceT<T>> GetAssetReferences<T>(string prefix) where T : Object
		{
			foreach (NamedAssetReference entry in NamedAssetReferences)
			{
				if (entry.Name != null && entry.Name.StartsWith(prefix) && entry.Reference != null)
					yield return new AssetReferenceT<T>(entry.Reference.AssetGUID);
			}
		}
	}
}

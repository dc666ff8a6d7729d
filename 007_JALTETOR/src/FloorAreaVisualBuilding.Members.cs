using UnityEngine;

namespace JALTETOR
{
	public partial class FloorAreaVisualBuilding
	{

		private FloorAreaVisualDefinitionBuilding _definitionBuilding => _visualDefinition as FloorAreaVisualDefinitionBuilding;

		/// <summary> The renderers of the building's inside and outside walls. </summary>
		public MeshRenderer WallInternalMeshRenderer => _internalWallMesh.MeshRenderer;

		public MeshRenderer WallExternalMeshRenderer => _externalWallMesh.MeshRenderer;

		/// <summary> The wall meshes last built for this building, kept to rebuild from. </summary>
		public WallMeshCache WallMeshCache { get; } = new WallMeshCache();

		private AreaDataEntry _areaDataEntry;

		private ChunkDataEntry _chunkData;

		private Vector3Int _worldPosition;

		private int _minY;

		private bool _showAsItem;

		private bool _needsRebuild;

		private GameObject _floorPendingDestructionContainer;

		private TileAttributeArray _internalWallTiles;

		private TileAttributeArray _externalWallTiles;

		private TileAttributeArray _internalWallTilesPendingDestruction;

		private TileAttributeArray _internalCornerTilesAttributes;

		private TileAttributeArray _externalCornerTilesAttributes;

		private void SetNeedsRebuild()
		{
			_needsRebuild = true;
		}

		/// <summary> The wall effect's progress, 0 at its start and 1 once its duration has passed. </summary>
		private float ProcessNormalisedTime(float time, float duration, EaseType easeIn, EaseType easeOut)
		{
			return duration > 0f ? Mathf.Clamp01(time / duration) : 1f;
		}

		/// <summary> The wall effect's progress mapped onto the range from start to end. </summary>
		private float ProcessNormalisedTime(FloorAreaWallEffectType effectType, float start, float end, EaseType easeIn, EaseType easeOut)
		{
			return Mathf.Lerp(start, end, ProcessNormalisedTime(_wallEffectTime, _wallEffectDuration, easeIn, easeOut));
		}

		private void ProcessNormalisedTime(Material material)
		{
		}

		private void ProcessFeatureFlags(Material material)
		{
		}

		private Material SetMeshMaterial(int definitionID)
		{
			return null;
		}

		private void InitialisePersonalAccess()
		{
		}

		private void InitialiseClosureSigns()
		{
		}
	}
}

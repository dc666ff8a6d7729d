/*
 * Manages visual effects as a list of FXItem entries, each holding an Addressables prefab
 * reference, its spawned GameObject and ParticleSystem, an FXType and a height offset. FXType
 * sorts effects into three kinds: Wall, Object and Floor. The manager also holds a current and a
 * previous floor height, each with its own known flag, plus a floor height velocity, an amplitude
 * factor, a spawn timer and a cap on concurrent effects. Position lookups report through out
 * parameters and a bool result.
 */
using System;
using System.Collections.Generic;
using JALTETOR.DigSites;
using BELLENO.Core.Grid;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class DigSiteVisualFXManager
	{
		private bool _bValid;

		private FloorAreaDigSiteInstance _floorAreaDigSite;

		private BuildLogicConfig _config;

		private DigSiteDiscoveriesRoomManager _digSiteRoomMgr;

		private float _lastSpawnedTimer;

		private float _floorHeight;

		private float _floorHeightPrev;

		private float _floorHeightVel;

		private int _maxNumConcurrentFX;

		private bool _bFloorHeightKnown;

		private bool _bFloorHeightPrevKnown;

		private float _amplitudeFactor;

		/// <summary>
		/// Every live effect is one FXItem in this list, tagged with its FXType and holding its own
		/// GameObject and prefab reference.
		/// </summary>
		private List<DigSiteVisualFXManager.FXItem> _fxItems;

		private List<GridCoord> _boundaryTileLocalCoords;

		private List<GameItemInstance> _unrevealedItemsList;

		private List<Vector3> _unrevealedInteractionPositions;

		public void Destroy()
		{
		}

		public void Reset()
		{
		}

		public void SetVisualFloorHeight(float floorHeight)
		{
		}

		public void SetEffectAmplitudeFactor(float amplitudeFactor)
		{
		}

		public void Update()
		{
		}

		public void DestroyAllFXItems()
		{
		}

		private void ProcessSpawnTimer()
		{
		}

		private void ProcessEffectExpiration()
		{
		}

		private bool SpawnEffectAllowed()
		{
			return default(bool);
		}

		private bool SpawnEffect()
		{
			return default(bool);
		}

		private bool SpawnEffectWall()
		{
			return default(bool);
		}

		private bool SpawnEffectFloor()
		{
			return default(bool);
		}

		private bool SpawnEffectGeneral(Vector3 worldPosition, Quaternion worldRotation, DigSiteVisualFXManager.FXType fxType, AssetReferenceT<GameObject> fxPrefab, float scale, float heightOffset)
		{
			return default(bool);
		}

		private int CountFXItemsOfType(DigSiteVisualFXManager.FXType type)
		{
			return default(int);
		}

		private void ProcessEffectSpawning()
		{
		}

		private void ProcessEffectPositions()
		{
		}

		private bool GetRandomWorldPositionWall(out Vector3 worldPosition, out Quaternion worldRotation)
		{
			worldPosition = default(Vector3);
			worldRotation = default(Quaternion);
			return default(bool);
		}

		private bool GetRandomWorldPositionObject(out Vector3 worldPosition, out Quaternion worldRotation)
		{
			worldPosition = default(Vector3);
			worldRotation = default(Quaternion);
			return default(bool);
		}

		private bool GetRandomWorldPositionFloor(out Vector3 worldPosition, out Quaternion worldRotation)
		{
			worldPosition = default(Vector3);
			worldRotation = default(Quaternion);
			return default(bool);
		}

		private Quaternion GetRandomRotation()
		{
			return default(Quaternion);
		}

		/// <summary>
		/// The tile direction override is optional; when the caller leaves it out,
		/// TileAttribute.Clear is passed. The coordinate goes out through tc and success through
		/// the bool.
		/// </summary>
		private bool GetRandomBoundaryCoord(List<GridCoord> localCoords, out GridCoord tc, TileAttribute overrideTileDirection = TileAttribute.Clear)
		{
			tc = default(GridCoord);
			return default(bool);
		}

		/// <summary>
		/// Per-effect record. The prefab reference is kept next to the spawned object, so each item
		/// carries everything needed to tear itself down.
		/// </summary>
		public class FXItem
		{
			public AssetReferenceT<GameObject> _assetReference;

			public GameObject _gameObject;

			public DigSiteVisualFXManager.FXType _fxType;

			public ParticleSystem _particleSystem;

			/// <summary>
			/// Stored per item, so effects of one FXType can each sit at a different height offset.
			/// </summary>
			public float _heightOffset;

			private void StopParticleSystem()
			{
			}

			public void Destroy()
			{
			}
		}

		/// <summary>
		/// The three effect kinds that CountFXItemsOfType counts by and SpawnEffectGeneral tags
		/// each item with.
		/// </summary>
		public enum FXType
		{
			Wall,
			Object,
			Floor
		}
	}
}

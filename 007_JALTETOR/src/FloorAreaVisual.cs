/*
 * Abstract base for a floor area's visuals: a container GameObject, a floor GameObject with its
 * MeshFilter and MeshRenderer, navigation source meshes for the floor and walls, and an
 * Addressables operation for the floor material. Subclasses supply RebuildInternal, and the public
 * Rebuild is the entry point for a rebuild. Many lookups are virtual, so each subclass can give
 * its own wall prefabs, wall material, wall mesh and floor offset. It derives from MustCallDestroy
 * and overrides Destroy.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
	public abstract class FloorAreaVisual : MustCallDestroy
	{
		/// <summary>
		/// Readonly, so it is set only at construction and stays the same for the object's whole
		/// life.
		/// </summary>
		public readonly GameObject Container;

		public readonly Transform ContainerTransform;

		public readonly FloorAreaInstance FloorArea;

		public Mesh NavSourceMeshFloor;

		public Mesh NavSourceMeshWalls;

		protected readonly FloorAreaVisualDefinition _visualDefinition;

		protected readonly GameObject _floorGameObject;

		protected readonly Transform _floorGameObjectTransform;

		protected readonly MeshFilter _floorMeshFilter;

		protected readonly MeshRenderer _floorMeshRenderer;

		protected float _movingOffsetY;

		protected LightingEnvironmentConfig _lightingEnvironmentOverride;

		/// <summary>
		/// Readonly handle from an Addressables async load, assigned only at construction.
		/// </summary>
		private readonly AsyncOperationHandle<Material> _floorMaterialOperation;

		/// <summary>
		/// A public Action field, so any code can replace it or clear it, not only add handlers to
		/// it.
		/// </summary>
		public Action OnRebuilt;

		public Transform FloorGameObjectTransform
		{
			get
			{
				return null;
			}
		}

		public MeshRenderer FloorMeshRenderer
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Write-only from outside; subclasses read the value through _movingOffsetY.
		/// </summary>
		public float MovingOffsetY
		{
			set
			{
			}
		}

		public LightingEnvironmentConfig LightingEnvironment
		{
			get
			{
				return null;
			}
		}

		public bool ShouldUpdateLightingEnvironment
		{
			get
			{
				return default(bool);
			}
		}

		public virtual bool ShouldUseNavSourceMeshesForFloor()
		{
			return default(bool);
		}

		public virtual Mesh GetFloorMeshForNav()
		{
			return null;
		}

		public virtual float GetWallHeightForSelection()
		{
			return default(float);
		}

		public virtual WallItemRenderer GetWallItemRenderer()
		{
			return null;
		}

		public virtual Mesh GetExternalWallMesh()
		{
			return null;
		}

		public virtual void UpdateFloorGameObjectHeightFromFloorArea()
		{
		}

		public void UpdateContainerLocalPosition(Vector3 position)
		{
		}

		public Vector3 GetContainerLocalPositionOffset()
		{
			return default(Vector3);
		}

		public virtual float GetFloorVisualOffsetY()
		{
			return default(float);
		}

		public override void Destroy()
		{
		}

		public void Rebuild()
		{
		}

		/// <summary>
		/// Each concrete subclass must implement this.
		/// </summary>
		protected abstract void RebuildInternal();

		public virtual void Show()
		{
		}

		public virtual void Hide()
		{
		}

		protected float GetMeshMaxY(AssetReferenceT<GameObject> reference)
		{
			return default(float);
		}

		public virtual AssetReferenceT<GameObject> GetInternalWallPrefab(WallPiece wallType)
		{
			return null;
		}

		public virtual AssetReferenceT<GameObject> GetExternalWallPrefab(WallPiece wallType)
		{
			return null;
		}

		public void SetLightingEnvironmentOverride(LightingEnvironmentConfig overrideEnvironment)
		{
		}

		private LightingEnvironmentConfig GetLightingEnvironment()
		{
			return null;
		}

		public virtual Material GetInternalWallMaterial()
		{
			return null;
		}

		/// <summary>
		/// The volume that blocks characters from the area while it is built.
		/// </summary>
		public GameObject BlockerVolume;

		/// <summary>
		/// The parent of the area's trigger volumes.
		/// </summary>
		public GameObject TriggerVolumesParent;

		/// <summary>
		/// The area's terrain model.
		/// </summary>
		public FloorAreaModel Model;

		/// <summary>
		/// True while the floor area or the visual's container is gone.
		/// </summary>
		protected bool IsMissingDependencies()
		{
			// Container is a UnityEngine.Object, and Unity's overloaded == also treats a destroyed
			// GameObject as null, so this is true after the container has been destroyed as well
			// as when it was never set.
			return FloorArea == null || Container == null;
		}

		/// <summary>
		/// processedFloorSubTiles is a two-dimensional char grid passed in by the caller, together
		/// with the list of floor tile effects.
		/// </summary>
		protected void RebuildFloorMeshRendererPass(List<FloorTileFXItem> floorTileFXItems, char[,] processedFloorSubTiles)
		{
		}
	}
}

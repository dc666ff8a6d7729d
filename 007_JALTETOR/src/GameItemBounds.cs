/*
 * Computes and caches the boxes an item occupies and derives volume, vertical span, wall width,
 * map tiles, floor-tile exclusions and 2D collision polygons from them. The boxes come from marker
 * components under the item's reference object or, for procedural items without one, from the
 * meshes of its visual. CacheBounds rebuilds every cached set together and is reached lazily
 * through CheckCacheBounds or the Combined property once SetDirty has cleared the cache flag.
 * Inside CacheBounds the two box arrays are filled first, and the later steps that derive from
 * them read those arrays. Gathering build boxes also snaps the source transforms to whole-unit
 * positions. RenderDefault draws the cached results for debugging and skips any set still marked
 * dirty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using BELLENO.Core;
using BELLENO.Core.Animation;
using BELLENO.Core.Grid;
using BELLENO.Core.Maths;
using BELLENO.Core.Navigation;
using UnityEngine;
using UnityEngine.Rendering;

namespace JALTETOR
{
	/// <summary>
	/// Stores and collates item bounding box info.
	/// </summary>
	public class GameItemBounds
	{
		/// <summary>
		/// One box plus the navigation area type and nav flag it was gathered with. Boxes from
		/// nav-bounds components and procedural meshes leave AreaType at 0 and AffectsNav false,
		/// and the collision caches treat AreaType 1 as solid.
		/// </summary>
		public class ItemBounds
		{
			public Bounds Bounds;
			public int AreaType;
			public bool AffectsNav;
		}

		/// <summary>
		/// Pairs a found component with the transform it sits on, so later code reads the mesh from
		/// the component and position and rotation from the transform, and can snap that transform.
		/// </summary>
		public class BuildBoundsData<T>
		{
			public T _component;
			public Transform _transform;
		}

		/// <summary>
		/// Chooses between the cached item-relative collision polygons and those offset by the
		/// reference object's world position.
		/// </summary>
		public enum ESpace
		{
			Local,
			World
		}

		private GameItemInstance _item;

		/// <summary>
		/// Boxes from the item's solid and non-solid build-bounds components, or from its
		/// procedural meshes; the source for volume, vertical span, map tiles and collision shapes.
		/// </summary>
		private ItemBounds[] _bounds;

		/// <summary>
		/// Boxes from wall-width build components only, sized to whole units; the first entry alone
		/// sets WallWidth.
		/// </summary>
		private ItemBounds[] _boundsForWallWidth;

		/// <summary>
		/// Cleared by SetDirty; while it is false, CheckCacheBounds rebuilds every cached set.
		/// </summary>
		private bool _boundsCached;

		private ItemBounds[] _navBounds;

		private bool _navBoundsCached;

		/// <summary>
		/// Semi-transparent debug draw colours used by RenderDefault.
		/// </summary>
		private static Color cClrOrange = new Color(1f, 0.55f, 0.2f, 0.7f);

		private static Color cClrYellowDark = new Color(0.8f, 0.8f, 0f, 0.7f);

		private static Color cClrBlueDark = new Color(0f, 0.4f, 0.8f, 0.7f);

		private static Color cClrPinkDark = new Color(0.8f, 0.6f, 0.4f, 0.7f);

		private GridBounds _mapTileBound;

		private GridBounds[] _mapTileBounds;

		/// <summary>
		/// Tile coordinates touched by the wall-width and occupied boxes, before they are converted
		/// to GridBounds.
		/// </summary>
		private HashSet<GridCoord> _mapTileBoundsLocalCoords;

		/// <summary>
		/// Dirty flags start true and are set true again while each set is rebuilt, so
		/// RenderDefault skips a set that has never been computed.
		/// </summary>
		private bool _mapTileBoundsDirty = true;

		private GridBounds[] _floorTileExclusionBounds;

		private bool _floorTileExclusionBoundsDirty = true;

		private GridBounds[] _floorTileNavExclusionBounds;

		private bool _floorTileNavExclusionBoundsDirty = true;

		/// <summary>
		/// Four-corner footprints per box, for all boxes and for AreaType 1 boxes. After
		/// CacheCollisionShapes the solid lists hold world positions, because the world pass shifts
		/// them in place.
		/// </summary>
		private List<List<Vector3>> _collisionShapePoints;

		private List<List<Vector3>> _solidCollisionShapePoints;

		private bool _collisionShapePointsCached;

		private List<ConvexPolygon> _localSolidCollisionShapes;

		private List<ConvexPolygon> _localNonSolidCollisionShapes;

		private List<ConvexPolygon> _worldSpaceSolidCollisionShapes;

		private List<ConvexPolygon> _worldSpaceNonSolidCollisionShapes;

		private bool _collisionDirty = true;

		/// <summary>
		/// True when the item data carries slope data; set at the end of CacheBounds.
		/// </summary>
		private bool _useNavBoundsForNavObstacles;

		private bool _useNavBoundsForNavObstaclesDirty;

		private bool _isDynamic;

		public float Volume { get; private set; }

		public bool UseNavBoundsForNavObstacles => _useNavBoundsForNavObstacles;

		public ItemBounds[] LocalNavBounds => _navBounds;

		public GridBounds MapTileBound => _mapTileBound;

		public GridBounds[] MapTileBounds => _mapTileBounds;

		public HashSet<GridCoord> MapTileBoundsLocalCoords => _mapTileBoundsLocalCoords;

		public GridBounds[] FloorTileExclusionBounds => _floorTileExclusionBounds;

		public GridBounds[] FloorTileNavExclusionBounds => _floorTileNavExclusionBounds;

		public List<ConvexPolygon> LocalSolidCollisionShapes => _localSolidCollisionShapes;

		public List<ConvexPolygon> LocalNonSolidCollisionShapes => _localNonSolidCollisionShapes;

		public List<ConvexPolygon> WorldSpaceSolidCollisionShapes => _worldSpaceSolidCollisionShapes;

		public List<ConvexPolygon> WorldSpaceNonSolidCollisionShapes => _worldSpaceNonSolidCollisionShapes;

		public Vector2 Vertical { get; private set; }

		public float WallWidth { get; private set; }

		public GameItemBounds(GameItemInstance item)
		{
			_item = item;
		}

		/// <summary>
		/// The map tiles of bounds outside play mode, when no floor map is loaded.
		/// </summary>
		private static class File
		{
			/// <summary>
			/// Outside play mode, wall-width tiles and occupied tiles both come from the same
			/// TilesWithin call. The split into two helpers follows the two CLib.FloorMap calls
			/// used while playing.
			/// </summary>
			public static HashSet<GridCoord> GetWallWidthMapTilesWithin(ItemBounds[] bounds) => CLib.FloorMapTiles.TilesWithin(bounds);

			public static HashSet<GridCoord> GetOccupiedMapTilesWithin(ItemBounds[] bounds) => CLib.FloorMapTiles.TilesWithin(bounds);
		}

		/// <summary>
		/// Null when there is no item. The nav-bounds, exclusion and rotation helpers read it, so
		/// they get an empty result or identity instead of reading a missing item.
		/// </summary>
		private GameObject ReferenceGameObject
		{
			get
			{
				if (_item == null)
				{
					return null;
				}
				return _item.ReferenceGameObject;
			}
		}

		/// <summary>
		/// Unlike ReferenceGameObject, this reads _item without a null test; CacheBounds checks
		/// _item before GetBoundsForItem uses it.
		/// </summary>
		private bool UseReferenceGameObject
		{
			get
			{
				if (_item.ReferenceGameObject == null)
				{
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Procedural bounds are taken only when this is true and there is no reference object.
		/// </summary>
		private bool UseReferenceVisual
		{
			get
			{
				if (_item != null)
				{
					return _item.ReferenceVisualPresent;
				}
				return false;
			}
		}

		/// <summary>
		/// Clears only the cache flags. The old arrays, tiles and shapes stay readable until the
		/// next CheckCacheBounds or Combined call rebuilds them all.
		/// </summary>
		public void SetDirty()
		{
			_boundsCached = false;
			_collisionShapePointsCached = false;
		}

		public void Render()
		{
			RenderDefault();
		}

		/// <summary>
		/// Debug drawing of whatever is cached: item boxes in orange through the reference object's
		/// local-to-world matrix and cached nav boxes in yellow at its position. Box-collider boxes
		/// are recomputed in white on every call, then map tiles, exclusions and collision shapes
		/// are drawn when their sets are not dirty.
		/// </summary>
		public void RenderDefault()
		{
			if (_bounds == null)
			{
				return;
			}
			GameObject referenceGameObject = GetReferenceGameObject(_item);
			for (int i = 0; i < _bounds.Length; i++)
			{
				ItemBounds itemBounds = _bounds[i];
				BoundsInfo.Render(cClrOrange, referenceGameObject.transform.localToWorldMatrix, itemBounds.Bounds.center, itemBounds.Bounds.size, Quaternion.identity);
			}
			// Recomputed rather than cached, with ignored colliders left out and inactive ones
			// included, so this view can differ from any stored set.
			ItemBounds[] navBounds = GetBoundsFromBoxColliders(referenceGameObject, bAllowIgnoreComponents: true, bIncludeInactive: true);
			for (int j = 0; j < _navBounds.Length; j++)
			{
				BoundsInfo.Render(cClrYellowDark, referenceGameObject.transform.position, _navBounds[j].Bounds.center, _navBounds[j].Bounds.size, Quaternion.identity);
			}
			for (int k = 0; k < navBounds.Length; k++)
			{
				ItemBounds navItemBounds = navBounds[k];
				BoundsInfo.Render(Color.white, referenceGameObject.transform.position, navItemBounds.Bounds.center, navItemBounds.Bounds.size, Quaternion.identity);
			}
			// Map tiles are drawn only once floor info exists and the tile set has been built, at
			// a fixed height of -0.3.
			if (CLib.MapSearch.FloorInfo != null && !_mapTileBoundsDirty)
			{
				for (int l = 0; l < _mapTileBounds.Length; l++)
				{
					BoundsInfo.Render(cClrBlueDark, _mapTileBounds[l], -0.3f);
				}
			}
			if (!_floorTileExclusionBoundsDirty)
			{
				// Exclusion boxes are stacked at rising heights. With 3 boxes the step is 0.5/4 =
				// 0.125, so they are drawn at -0.35, -0.225 and -0.1.
				float heightStep = 0.5f / (float)(_floorTileExclusionBounds.Length + 1);
				for (int m = 0; m < _floorTileExclusionBounds.Length; m++)
				{
					BoundsInfo.Render(cClrPinkDark, _floorTileExclusionBounds[m], -0.35f + heightStep * (float)m);
				}
				// Nav exclusions are drawn only inside the non-nav check, so both sets must be
				// clean before they appear.
				if (!_floorTileNavExclusionBoundsDirty)
				{
					heightStep = 0.5f / (float)(_floorTileNavExclusionBounds.Length + 1);
					for (int n = 0; n < _floorTileNavExclusionBounds.Length; n++)
					{
						BoundsInfo.Render(Color.magenta, _floorTileNavExclusionBounds[n], -0.35f + heightStep * (float)n);
					}
				}
			}
			if (!_collisionDirty)
			{
				RenderCollisionShapes();
			}
		}

		public void RenderCollisionShapes()
		{
		}

		/// <summary>
		/// Null-tolerant accessor; the argument need not be this object's own item.
		/// </summary>
		public GameObject GetReferenceGameObject(GameItemInstance gameItem)
		{
			if (gameItem == null)
			{
				return null;
			}
			return gameItem.ReferenceGameObject;
		}

		/// <summary>
		/// Collects every GameItemBoxColliderComponent below gameObject, optionally including
		/// inactive ones, and expresses each box relative to gameObject's transform. A null object
		/// returns an empty array. The Ignore flag drops a component only when
		/// bAllowIgnoreComponents is true.
		/// </summary>
		public ItemBounds[] GetBoundsFromBoxColliders(GameObject gameObject, bool bAllowIgnoreComponents = false, bool bIncludeInactive = false)
		{
			if (gameObject == null)
			{
				return new ItemBounds[0];
			}
			Transform referenceTransform = gameObject.transform;
			List<ItemBounds> list = new List<ItemBounds>();
			GameItemBoxColliderComponent[] componentsInChildren = gameObject.GetComponentsInChildren<GameItemBoxColliderComponent>(bIncludeInactive);
			for (int i = 0; i < componentsInChildren.Length; i++)
			{
				GameItemBoxColliderComponent gameItemBoxColliderComponent = componentsInChildren[i];
				if (gameItemBoxColliderComponent != null && (!bAllowIgnoreComponents || !gameItemBoxColliderComponent.Ignore))
				{
					Transform transform = gameItemBoxColliderComponent.gameObject.transform;
					// Size is scaled by the collider object's local scale and the center is kept.
					// A negative scale axis then mirrors the center on that axis, so center
					// (1,0,2) with scale x of -1 becomes (-1,0,2).
					Bounds bounds = TransformBounds(gameItemBoxColliderComponent.Bounds, transform);
					Vector3 localScale = transform.localScale;
					if (localScale.x < 0f)
					{
						bounds.center = new Vector3(0f - bounds.center.x, bounds.center.y, bounds.center.z);
					}
					if (localScale.y < 0f)
					{
						bounds.center = new Vector3(bounds.center.x, 0f - bounds.center.y, bounds.center.z);
					}
					if (localScale.z < 0f)
					{
						bounds.center = new Vector3(bounds.center.x, bounds.center.y, 0f - bounds.center.z);
					}
					Bounds localBounds = default(Bounds);
					// Center and size move into the reference transform's local space. Size goes
					// through InverseTransformVector, so it is rotated and scaled and can come out
					// with negative components.
					localBounds.center = referenceTransform.InverseTransformPoint(bounds.center);
					localBounds.size = referenceTransform.InverseTransformVector(bounds.size);
					// IgnoreRotation re-applies the reference transform's world rotation to the
					// local center and size, cancelling the inverse rotation applied in the step
					// above.
					if (gameItemBoxColliderComponent.IgnoreRotation)
					{
						Quaternion rotation = referenceTransform.rotation;
						localBounds.center = rotation * localBounds.center;
						localBounds.size = rotation * localBounds.size;
					}
					// The final box is scaled again by the reference object's local scale.
					// IgnoreSolidForNav replaces the component's own area type with the shared
					// IgnorePathRecalcNavMeshType.
					list.Add(new ItemBounds
					{
						Bounds = TransformBounds(localBounds, referenceTransform),
						AreaType = (gameItemBoxColliderComponent.IgnoreSolidForNav ? Infrastructure.IgnorePathRecalcNavMeshType : gameItemBoxColliderComponent.AreaType),
						AffectsNav = gameItemBoxColliderComponent.AffectsNav
					});
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Gathers build-bounds components under gameObject, recursing through active children when
		/// includeChildren is true, and filters them in the overload below. A null object gives an
		/// empty array.
		/// </summary>
		private ItemBounds[] GetBoundsFromBuildBounds(GameObject gameObject, bool includeSolid, bool includeNonSolid, bool includeChildren, bool checkForIgnoredSolidsForNavMesh)
		{
			if (gameObject == null)
			{
				return new ItemBounds[0];
			}
			List<ItemBounds> list = new List<ItemBounds>();
			List<BuildBoundsData<GameItemBuildBoundsComponent>> buildBoundsDataInChildren = GetBuildBoundsDataInChildren<GameItemBuildBoundsComponent>(gameObject, includeChildren);
			return GetBoundsFromBuildBounds(buildBoundsDataInChildren, list, includeSolid, includeNonSolid, checkForIgnoredSolidsForNavMesh);
		}

		/// <summary>
		/// Turns each build-bounds entry into a world-positioned box, appends it to the caller's
		/// list and returns that list as an array. Null, component-less and Skip entries are
		/// dropped. A null or empty input, or a null list, gives an empty array without touching
		/// the list.
		/// </summary>
		private ItemBounds[] GetBoundsFromBuildBounds(List<BuildBoundsData<GameItemBuildBoundsComponent>> buildBoundsData, List<ItemBounds> bounds, bool includeSolid, bool includeNonSolid, bool checkForIgnoredSolidsForNavMesh)
		{
			if (buildBoundsData == null || buildBoundsData.Count == 0 || bounds == null)
			{
				return new ItemBounds[0];
			}
			for (int i = 0; i < buildBoundsData.Count; i++)
			{
				BuildBoundsData<GameItemBuildBoundsComponent> boundsEntry = buildBoundsData[i];
				if (boundsEntry == null || boundsEntry._component == null || boundsEntry._component.Skip)
				{
					continue;
				}
				OffMeshPattern lookup;
				// Solid entries need includeSolid. Non-solid ones are dropped only when
				// includeNonSolid is false and they don't affect nav, so nav-relevant non-solids
				// survive includeNonSolid being false.
				if (boundsEntry._component.IsSolid)
				{
					if (!includeSolid)
					{
						continue;
					}
					if (checkForIgnoredSolidsForNavMesh)
					{
						bool result;
						// Looks up the "Ignored Solids For NavMesh" pattern once and stores it in
						// Infrastructure. The solid is skipped when the lookup reports failure,
						// when no pattern is stored, or when the pattern has no point list.
						if ((Infrastructure.IgnoredSolidsForNavMesh == null && (Infrastructure.IgnoredSolidsForNavMesh = CLib.LookupService.Find<OffMeshPattern>("Ignored Solids For NavMesh", out result)) != null && !result) || Infrastructure.IgnoredSolidsForNavMesh == null || Infrastructure.IgnoredSolidsForNavMesh.PointsInShape == null)
						{
							continue;
						}
						lookup = Infrastructure.IgnoredSolidsForNavMesh;
						bool hasNonLowPrecedence = false;
						// This scan looks at the pattern's points, not at the current entry, so
						// within one call it gives the same verdict for every solid entry. Any
						// point with a build-bounds component whose precedence is not Low drops
						// the entry.
						for (int j = 0; j < lookup.PointsInShape.Count; j++)
						{
							GameObject pointObject = lookup.PointsInShape[j];
							if (pointObject != null && pointObject.HasAllComponents<GameItemBuildBoundsComponent>() && pointObject.GetComponent<GameItemBuildBoundsComponent>().Precedence != GameItemBuildBoundsComponent.EPrecedence.Low)
							{
								hasNonLowPrecedence = true;
								break;
							}
						}
						if (hasNonLowPrecedence)
						{
							continue;
						}
					}
				}
				else if (!includeNonSolid && !boundsEntry._component.AffectsNav)
				{
					continue;
				}
				Bounds entryBounds = default(Bounds);
				Vector3 size = boundsEntry._component.Mesh.bounds.size;
				Vector3 position = boundsEntry._transform.position;
				// Snaps the position to whole units and writes it back, so gathering bounds moves
				// the source object. For example, (2.4, 0.6, -1.5) becomes (2, 1, -2).
				for (int k = 0; k < 3; k++)
				{
					position[k] = Mathf.Round(position[k]);
				}
				boundsEntry._transform.position = position;
				Quaternion rotation = boundsEntry._transform.rotation;
				// Mesh size is rounded to a multiple of 0.2: 1.13 / 0.2 = 5.65, which rounds to 6,
				// giving 1.2. Only the sign of the transform's scale is applied later, not its
				// magnitude.
				for (int l = 0; l < 3; l++)
				{
					size[l] = Mathf.Round(size[l] / 0.2f) * 0.2f;
				}
				entryBounds.center = position;
				// The rotated size can carry negative components, and CacheWallWidth takes
				// absolute values of it.
				entryBounds.size = rotation * scale(size, boundsEntry._transform);
				// Exclusion components report their off-mesh index as the area type; all others
				// use their own AreaType.
				bounds.Add(new ItemBounds
				{
					Bounds = entryBounds,
					AreaType = ((boundsEntry._component is GameItemBuildBoundsComponent.Exclusion) ? ((GameItemBuildBoundsComponent.Exclusion)boundsEntry._component).GetOffMesh().Index : boundsEntry._component.AreaType),
					AffectsNav = boundsEntry._component.AffectsNav
				});
			}
			return bounds.ToArray();
			// Flips each size axis whose rotated local scale is negative. For example, an
			// unrotated scale of (-1, 1, 1) turns size (2, 1, 1) into (-2, 1, 1).
			Vector3 scale(Vector3 size, Transform transform)
			{
				Vector3 result = size;
				Vector3 vector = transform.rotation * transform.localScale;
				if (vector.x < 0f)
				{
					result.x *= -1f;
				}
				if (vector.y < 0f)
				{
					result.y *= -1f;
				}
				if (vector.z < 0f)
				{
					result.z *= -1f;
				}
				return result;
			}
		}

		/// <summary>
		/// Works like the build-bounds overload but keeps only non-Skip IsWallWidth components. It
		/// rounds size to whole units instead of 0.2 steps, applies no scale sign, and also snaps
		/// each source transform to whole-unit positions.
		/// </summary>
		private ItemBounds[] GetBoundsForWallWidthFromBuildBounds(List<BuildBoundsData<GameItemBuildBoundsComponent>> buildBoundsData, List<ItemBounds> bounds)
		{
			if (buildBoundsData == null || buildBoundsData.Count == 0 || bounds == null)
			{
				return new ItemBounds[0];
			}
			for (int i = 0; i < buildBoundsData.Count; i++)
			{
				BuildBoundsData<GameItemBuildBoundsComponent> boundsEntry = buildBoundsData[i];
				if (boundsEntry._component != null && !boundsEntry._component.Skip && boundsEntry._component.IsWallWidth)
				{
					Bounds entryBounds = default(Bounds);
					Vector3 size = boundsEntry._component.Mesh.bounds.size;
					Vector3 position = boundsEntry._transform.position;
					for (int j = 0; j < 3; j++)
					{
						position[j] = Mathf.Round(position[j]);
					}
					boundsEntry._transform.position = position;
					Quaternion rotation = boundsEntry._transform.rotation;
					for (int k = 0; k < 3; k++)
					{
						size[k] = Mathf.Round(size[k]);
					}
					entryBounds.center = position;
					entryBounds.size = rotation * size;
					bounds.Add(new ItemBounds
					{
						Bounds = entryBounds,
						AreaType = boundsEntry._component.AreaType,
						AffectsNav = boundsEntry._component.AffectsNav
					});
				}
			}
			return bounds.ToArray();
		}

		/// <summary>
		/// Boxes from every GameItemNavBoundsComponent below gameObject, inactive ones included.
		/// Size is scaled by local scale and the center is mirrored on negative-scale axes. There
		/// is no conversion to the reference object's space, and AreaType stays 0 and AffectsNav
		/// false.
		/// </summary>
		private ItemBounds[] GetBoundsFromNavBounds(GameObject gameObject)
		{
			if (gameObject == null)
			{
				return new ItemBounds[0];
			}
			List<ItemBounds> list = new List<ItemBounds>();
			GameItemNavBoundsComponent[] componentsInChildren = gameObject.GetComponentsInChildren<GameItemNavBoundsComponent>(includeInactive: true);
			for (int i = 0; i < componentsInChildren.Length; i++)
			{
				GameItemNavBoundsComponent gameItemNavBoundsComponent = componentsInChildren[i];
				if (!(gameItemNavBoundsComponent == null))
				{
					Transform transform = gameItemNavBoundsComponent.gameObject.transform;
					Bounds bounds = TransformBounds(gameItemNavBoundsComponent.Bounds, transform);
					Vector3 localScale = transform.localScale;
					if (localScale.x < 0f)
					{
						bounds.center = new Vector3(0f - bounds.center.x, bounds.center.y, bounds.center.z);
					}
					if (localScale.y < 0f)
					{
						bounds.center = new Vector3(bounds.center.x, 0f - bounds.center.y, bounds.center.z);
					}
					if (localScale.z < 0f)
					{
						bounds.center = new Vector3(bounds.center.x, bounds.center.y, 0f - bounds.center.z);
					}
					list.Add(new ItemBounds
					{
						Bounds = bounds
					});
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Entry point for lazy rebuilding; it does nothing without an item or while the cache flag
		/// is set.
		/// </summary>
		public void CheckCacheBounds()
		{
			if (_item != null && !_boundsCached)
			{
				CacheBounds();
			}
		}

		/// <summary>
		/// Fills the two box arrays first, then derives the rest. Volume, vertical span and
		/// collision shapes read _bounds, wall width reads _boundsForWallWidth, and map tiles read
		/// both, so this order must hold. _boundsCached is set before the derived steps run.
		/// </summary>
		private void CacheBounds()
		{
			if (!(_item == null))
			{
				GetBoundsForItem(out _bounds, out _boundsForWallWidth);
				_boundsCached = true;
				CacheVolume();
				CacheVerticalSpace();
				CacheWallWidth();
				CacheNavBounds();
				CacheMapTileBounds();
				CacheFloorTileExclusionBounds();
				CacheFloorTileNavExclusionBounds();
				CacheCollisionShapes();
				CacheUseNavBoundsForNavObstaclesDirty();
			}
		}

		/// <summary>
		/// Both outputs start empty, so an item with neither a reference object nor a procedural
		/// visual gets empty arrays. With a reference object, the ignored-solids check for nav runs
		/// unless the object has a GameItemIgnoreRebuildPathComponent. Wall-width data is gathered
		/// with bIncludeChildren false, which searches the whole hierarchy through
		/// GetComponentsInChildren.
		/// </summary>
		public void GetBoundsForItem(out ItemBounds[] bounds, out ItemBounds[] boundsForWallWidth)
		{
			bounds = new ItemBounds[0];
			boundsForWallWidth = new ItemBounds[0];
			if (UseReferenceGameObject)
			{
				bounds = GetBoundsFromBuildBounds(_item.ReferenceGameObject, includeSolid: true, includeNonSolid: true, includeChildren: true, !_item.ReferenceGameObject.HasComponent<GameItemIgnoreRebuildPathComponent>());
				boundsForWallWidth = GetBoundsForWallWidthFromBuildBounds(GetBuildBoundsDataInChildren<GameItemBuildBoundsComponent>(_item.ReferenceGameObject, bIncludeChildren: false), new List<ItemBounds>());
			}
			else if (UseReferenceVisual && _item.Data.ProceduralItem)
			{
				GetBoundsForProceduralItem(out bounds, out boundsForWallWidth);
			}
		}

		/// <summary>
		/// Takes one box per direct child of the visual whose first MeshFilter below it has a
		/// shared mesh. A first pass counts these to size the arrays exactly, and a second pass
		/// fills them.
		/// </summary>
		private void GetBoundsForProceduralItem(out ItemBounds[] bounds, out ItemBounds[] boundsForWallWidth)
		{
			bounds = new ItemBounds[0];
			boundsForWallWidth = new ItemBounds[0];
			if (!_item.Data.ProceduralItem)
			{
				return;
			}
			// The item's own visual, which UseReferenceVisual found present; this branch runs only
			// when there is no reference object.
			GameItemVisual itemVisual = _item.Visual;
			int meshCount = 0;
			for (int i = 0; i < itemVisual.transform.childCount; i++)
			{
				Transform child = itemVisual.transform.GetChild(i);
				if (!(child == null))
				{
					MeshFilter meshFilter = child.gameObject.GetComponentInChildren<MeshFilter>();
					if (!(meshFilter == null) && !(meshFilter.sharedMesh == null))
					{
						meshCount++;
					}
				}
			}
			bounds = new ItemBounds[meshCount];
			boundsForWallWidth = new ItemBounds[meshCount];
			meshCount = 0;
			for (int j = 0; j < itemVisual.transform.childCount; j++)
			{
				Transform child = itemVisual.transform.GetChild(j);
				if (child == null)
				{
					continue;
				}
				MeshFilter meshFilter = child.gameObject.GetComponentInChildren<MeshFilter>();
				if (!(meshFilter == null) && !(meshFilter.sharedMesh == null))
				{
					bounds[meshCount] = new ItemBounds
					{
						Bounds = meshFilter.sharedMesh.bounds
					};
					// Both arrays hold the same ItemBounds object in each slot, so the two Bounds
					// assignments below write to one object.
					boundsForWallWidth[meshCount] = bounds[meshCount];
					if (meshFilter != null && meshFilter.HasComponent<IProceduralVisualBounds>())
					{
						// IProceduralVisualBounds may replace the raw mesh box with its own
						// collision box; otherwise the mesh box is used as it is.
						bounds[meshCount].Bounds = meshFilter.GetComponent<IProceduralVisualBounds>().GetCollisionBounds(meshFilter.sharedMesh.bounds);
						boundsForWallWidth[meshCount].Bounds = meshFilter.GetComponent<IProceduralVisualBounds>().GetCollisionBounds(meshFilter.sharedMesh.bounds);
					}
					else
					{
						bounds[meshCount].Bounds = meshFilter.sharedMesh.bounds;
						boundsForWallWidth[meshCount].Bounds = meshFilter.sharedMesh.bounds;
					}
					meshCount++;
				}
			}
		}

		/// <summary>
		/// Sum of each box's x*y*z. For example, sizes (2,1,3) and (1,1,1) give 7, and overlapping
		/// boxes are counted twice.
		/// </summary>
		private void CacheVolume()
		{
			Volume = 0f;
			if (_bounds != null)
			{
				for (int i = 0; i < _bounds.Length; i++)
				{
					ItemBounds itemBounds = _bounds[i];
					Volume += itemBounds.Bounds.size.x * itemBounds.Bounds.size.y * itemBounds.Bounds.size.z;
				}
			}
		}

		/// <summary>
		/// Because Vertical starts at (0,0), the lowest edge never rises above 0 and the highest
		/// never falls below it. A single box centered at y 1 with extent 0.5 gives (0, 1.5), not
		/// (0.5, 1.5).
		/// </summary>
		private void CacheVerticalSpace()
		{
			Vertical = Vector2.zero;
			if (_bounds != null)
			{
				for (int i = 0; i < _bounds.Length; i++)
				{
					ItemBounds itemBounds = _bounds[i];
					float x = itemBounds.Bounds.center.y - itemBounds.Bounds.extents.y;
					float y = itemBounds.Bounds.center.y + itemBounds.Bounds.extents.y;
					Vector2 vertical = Vertical;
					vertical.x = Mathf.Min(vertical.x, x);
					vertical.y = Mathf.Max(vertical.y, y);
					Vertical = vertical;
				}
			}
		}

		/// <summary>
		/// Uses only the first wall-width box and takes the smaller of its absolute x and z sizes,
		/// so (4, 3, -0.4) gives 0.4. WallWidth stays zero when there is no such box.
		/// </summary>
		private void CacheWallWidth()
		{
			WallWidth = 0f;
			if (_boundsForWallWidth != null && _boundsForWallWidth.Length != 0)
			{
				WallWidth = Mathf.Min(Mathf.Abs(_boundsForWallWidth[0].Bounds.size.x), Mathf.Abs(_boundsForWallWidth[0].Bounds.size.z));
			}
		}

		private void CacheNavBounds()
		{
			_navBounds = GetBoundsFromNavBounds(ReferenceGameObject);
			_navBoundsCached = true;
		}

		/// <summary>
		/// Nav bounds are flagged for use as nav obstacles exactly when the item data has
		/// SlopeData.
		/// </summary>
		private void CacheUseNavBoundsForNavObstaclesDirty()
		{
			if (_item != null && _item.Data != null && _item.Data.SlopeData != null)
			{
				_useNavBoundsForNavObstacles = true;
			}
			else
			{
				_useNavBoundsForNavObstacles = false;
			}
		}

		/// <summary>
		/// Returns the active NavBounds components under the reference object, or an empty array
		/// when there is none; the result is not cached.
		/// </summary>
		public BELLENO.Core.Navigation.NavBounds[] GetNavBoundsComponents()
		{
			return GetBoundsComponentsInChildren<BELLENO.Core.Navigation.NavBounds>(ReferenceGameObject);
		}

		/// <summary>
		/// Collects the local tile coordinates covered by the wall-width boxes, adds those of the
		/// occupied boxes, then converts each coordinate to a GridBounds, with the HashSet dropping
		/// duplicates. While playing, the floor map service resolves tiles; otherwise the File
		/// helpers do.
		/// </summary>
		private void CacheMapTileBounds()
		{
			_mapTileBoundsDirty = true;
			if (Application.isPlaying)
			{
				_mapTileBoundsLocalCoords = CLib.FloorMap.GetWallWidthMapTilesWithin(_boundsForWallWidth);
				HashSet<GridCoord> localOccupiedMapTilesWithin = CLib.FloorMap.GetLocalOccupiedMapTilesWithin(_bounds);
				_mapTileBoundsLocalCoords.UnionWith(localOccupiedMapTilesWithin);
			}
			else
			{
				_mapTileBoundsLocalCoords = File.GetWallWidthMapTilesWithin(_boundsForWallWidth);
				HashSet<GridCoord> occupiedMapTilesWithin = File.GetOccupiedMapTilesWithin(_bounds);
				_mapTileBoundsLocalCoords.UnionWith(occupiedMapTilesWithin);
			}
			HashSet<GridBounds> hashSet = new HashSet<GridBounds>(_mapTileBoundsLocalCoords.Select((GridCoord s) => s.ToGridBounds()));
			_mapTileBounds = hashSet.ToArray();
			_mapTileBoundsDirty = false;
		}

		private void CacheMapTileBoundsLocalCoords()
		{
		}

		/// <summary>
		/// Boxes from floor-tile exclusion components anywhere under the reference object, since
		/// bIncludeChildren false means a single GetComponentsInChildren search. navOnly keeps only
		/// the components that affect nav.
		/// </summary>
		private List<ItemBounds> GetRoomTileExclusionBounds(bool navOnly)
		{
			List<ItemBounds> list = new List<ItemBounds>();
			List<BuildBoundsData<GameItemFloorTileExclusionBuildBound>> buildBoundsDataInChildren = GetBuildBoundsDataInChildren<GameItemFloorTileExclusionBuildBound>(ReferenceGameObject, bIncludeChildren: false);
			if (buildBoundsDataInChildren != null && buildBoundsDataInChildren.Count > 0)
			{
				for (int i = 0; i < buildBoundsDataInChildren.Count; i++)
				{
					BuildBoundsData<GameItemFloorTileExclusionBuildBound> buildBoundsData = buildBoundsDataInChildren[i];
					if (buildBoundsData != null && buildBoundsData._component != null && (!navOnly || buildBoundsData._component.AffectsNav))
					{
						Bounds bounds = default(Bounds);
						Vector3 size = buildBoundsData._component.Mesh.bounds.size;
						Vector3 position = buildBoundsData._transform.position;
						// Snaps the source position and rounds the mesh size to whole units, then
						// forces height 2 centered at y 1 so each box spans y 0 to 2 before
						// rotation. A mesh of size (2.4, 0.1, 0.6) at (3.4, 0.7, 5.5) becomes size
						// (2, 2, 1) centered at (3, 1, 6).
						for (int j = 0; j < 3; j++)
						{
							position[j] = Mathf.Round(position[j]);
						}
						buildBoundsData._transform.position = position;
						Quaternion rotation = buildBoundsData._transform.rotation;
						for (int k = 0; k < 3; k++)
						{
							size[k] = Mathf.Round(size[k]);
						}
						size[1] = 2f;
						Vector3 vector = position;
						vector.y = 1f;
						bounds.center = vector;
						bounds.size = rotation * size;
						list.Add(new ItemBounds
						{
							Bounds = bounds,
							AreaType = buildBoundsData._component.AreaType,
							AffectsNav = buildBoundsData._component.AffectsNav
						});
					}
				}
			}
			return list;
		}

		private static T[] GetBoundsComponentsInChildren<T>(GameObject referenceGameObject, bool bIncludeInactive = false)
		{
			if (referenceGameObject == null)
			{
				return new T[0];
			}
			return referenceGameObject.GetComponentsInChildren<T>(bIncludeInactive);
		}

		/// <summary>
		/// Returns null for a null object, which the callers here treat as empty. In recursive mode
		/// the root itself is never checked: each direct child is checked for T and then descended
		/// into. An inactive child is skipped with its whole subtree unless bIncludeInactive is
		/// true. With bIncludeChildren false, GetComponentsInChildren searches the root and all
		/// descendants in one call.
		/// </summary>
		public List<BuildBoundsData<T>> GetBuildBoundsDataInChildren<T>(GameObject referenceGameObject, bool bIncludeChildren = true, bool bIncludeInactive = false) where T : Component
		{
			if (referenceGameObject == null)
			{
				return null;
			}
			List<BuildBoundsData<T>> list = new List<BuildBoundsData<T>>();
			if (bIncludeChildren)
			{
				for (int i = 0; i < referenceGameObject.transform.childCount; i++)
				{
					Transform child = referenceGameObject.transform.GetChild(i);
					if (bIncludeInactive || child.gameObject.activeSelf)
					{
						T component = child.gameObject.GetComponent<T>();
						if (component != null)
						{
							list.Add(new BuildBoundsData<T>
							{
								_component = component,
								_transform = child
							});
						}
						list.AddRange(GetBuildBoundsDataInChildren<T>(child.gameObject, bIncludeChildren, bIncludeInactive));
					}
				}
			}
			else
			{
				T[] componentsInChildren = referenceGameObject.GetComponentsInChildren<T>(bIncludeInactive);
				foreach (T val in componentsInChildren)
				{
					list.Add(new BuildBoundsData<T>
					{
						_component = val,
						_transform = val.transform
					});
				}
			}
			return list;
		}

		/// <summary>
		/// Builds both exclusion tile sets, converting each box through ToWorld and ToGridBounds;
		/// the play and edit branches are identical. The nav set built here is rebuilt by
		/// CacheFloorTileNavExclusionBounds, which CacheBounds calls next.
		/// </summary>
		private void CacheFloorTileExclusionBounds()
		{
			_floorTileExclusionBoundsDirty = true;
			if (Application.isPlaying)
			{
				_floorTileExclusionBounds = GetRoomTileExclusionBounds(navOnly: false).Select((ItemBounds s) => s.Bounds.ToWorld().ToGridBounds()).ToArray();
				_floorTileNavExclusionBounds = GetRoomTileExclusionBounds(navOnly: true).Select((ItemBounds s) => s.Bounds.ToWorld().ToGridBounds()).ToArray();
			}
			else
			{
				_floorTileExclusionBounds = GetRoomTileExclusionBounds(navOnly: false).Select((ItemBounds s) => s.Bounds.ToWorld().ToGridBounds()).ToArray();
				_floorTileNavExclusionBounds = GetRoomTileExclusionBounds(navOnly: true).Select((ItemBounds s) => s.Bounds.ToWorld().ToGridBounds()).ToArray();
			}
			_floorTileExclusionBoundsDirty = false;
		}

		private void CacheFloorTileNavExclusionBounds()
		{
			_floorTileNavExclusionBoundsDirty = true;
			if (Application.isPlaying)
			{
				_floorTileNavExclusionBounds = GetRoomTileExclusionBounds(navOnly: true).Select((ItemBounds s) => s.Bounds.ToWorld().ToGridBounds()).ToArray();
			}
			else
			{
				_floorTileNavExclusionBounds = GetRoomTileExclusionBounds(navOnly: true).Select((ItemBounds s) => s.Bounds.ToWorld().ToGridBounds()).ToArray();
			}
			_floorTileNavExclusionBoundsDirty = false;
		}

		/// <summary>
		/// The reference object's rotation relative to its parent, or identity when there is no
		/// item or reference object.
		/// </summary>
		private Quaternion GetItemLocalRotation()
		{
			Transform referenceTransform = (ReferenceGameObject != null) ? ReferenceGameObject.transform : null;
			if (referenceTransform == null)
			{
				return Quaternion.identity;
			}
			return referenceTransform.localRotation;
		}

		/// <summary>
		/// Keeps the center and scales size per axis by the transform's local scale, ignoring its
		/// position and rotation. Size (2,1,1) with scale (-1,2,1) gives (-2,2,1).
		/// </summary>
		private Bounds TransformBounds(Bounds bounds, Transform transform)
		{
			return new Bounds
			{
				center = bounds.center,
				size = Vector3.Scale(bounds.size, transform.localScale)
			};
		}

		/// <summary>
		/// Adds one four-point list per box, built from its min and max corners shifted along x by
		/// the box's width, in the order min, min plus width, max, max minus width.
		/// </summary>
		private static void AddBoundsToCollisionShapes(ItemBounds[] boundsList, List<List<Vector3>> shapes)
		{
			for (int i = 0; i < boundsList.Length; i++)
			{
				ItemBounds itemBounds = boundsList[i];
				shapes.Add(new List<Vector3>
				{
					itemBounds.Bounds.min.XZ(),
					itemBounds.Bounds.min.X0() + Vector3.right * itemBounds.Bounds.size.x,
					itemBounds.Bounds.max.XZ(),
					itemBounds.Bounds.max.X0() + Vector3.left * itemBounds.Bounds.size.x
				});
			}
		}

		/// <summary>
		/// Builds a convex polygon from each point list and drops any list TryMakeConvex rejects.
		/// For world space, the reference object's position is added into the points in place, so
		/// the lists stay shifted after the call.
		/// </summary>
		private void GetCollisionShapes(List<List<Vector3>> points, List<ConvexPolygon> shapes, ESpace space)
		{
			for (int i = 0; i < points.Count; i++)
			{
				List<Vector3> list = points[i];
				for (int j = 0; j < list.Count; j++)
				{
					if (space == ESpace.World)
					{
						list[j] = list[j] + GetReferenceGameObject(_item).transform.position;
					}
				}
				if (ConvexPolygon.TryMakeConvex(list, out var result))
				{
					shapes.Add(result);
				}
			}
		}

		private void CacheCollisionShapes()
		{
			_collisionShapePoints = new List<List<Vector3>>();
			_solidCollisionShapePoints = new List<List<Vector3>>();
			AddBoundsToCollisionShapes(_bounds, _collisionShapePoints);
			// AreaType 1 is treated as solid; every other area type, including the default 0, goes
			// into the non-solid set.
			AddBoundsToCollisionShapes(_bounds.Where((ItemBounds x) => x.AreaType == 1).ToArray(), _solidCollisionShapePoints);
			// The polygon lists are created once and then cleared and refilled, so references that
			// callers got from the properties see the new contents.
			if (_localNonSolidCollisionShapes == null)
			{
				_localNonSolidCollisionShapes = new List<ConvexPolygon>();
			}
			if (_localSolidCollisionShapes == null)
			{
				_localSolidCollisionShapes = new List<ConvexPolygon>();
			}
			if (_worldSpaceNonSolidCollisionShapes == null)
			{
				_worldSpaceNonSolidCollisionShapes = new List<ConvexPolygon>();
			}
			if (_worldSpaceSolidCollisionShapes == null)
			{
				_worldSpaceSolidCollisionShapes = new List<ConvexPolygon>();
			}
			// Each local pass runs before the world pass on the same point lists, because the
			// world pass shifts the points by the object's position in place.
			_localSolidCollisionShapes.Clear();
			GetCollisionShapes(_solidCollisionShapePoints, _localSolidCollisionShapes, ESpace.Local);
			_localNonSolidCollisionShapes.Clear();
			List<List<Vector3>> list = new List<List<Vector3>>();
			AddBoundsToCollisionShapes(_bounds.Where((ItemBounds x) => x.AreaType != 1).ToArray(), list);
			GetCollisionShapes(list, _localNonSolidCollisionShapes, ESpace.Local);
			_worldSpaceSolidCollisionShapes.Clear();
			GetCollisionShapes(_solidCollisionShapePoints, _worldSpaceSolidCollisionShapes, ESpace.World);
			_worldSpaceNonSolidCollisionShapes.Clear();
			GetCollisionShapes(list, _worldSpaceNonSolidCollisionShapes, ESpace.World);
			_collisionShapePointsCached = true;
			_collisionDirty = false;
		}

		public void MarkAsDynamic()
		{
			_isDynamic = true;
		}

		/// <summary>
		/// Gathers the chosen cached polygons into a new list, appends existingCollisionShape when
		/// one is given, and merges them with ConvexPolygon.Combine. The cached lists are not
		/// modified.
		/// </summary>
		public ConvexPolygon GetCombinedCollisionShape(ESpace space, bool includeSolid, bool includeNonSolid, [Optional] ConvexPolygon existingCollisionShape)
		{
			List<ConvexPolygon> collisionShapes = GetCollisionShapes(space, includeSolid, includeNonSolid);
			if (existingCollisionShape != null)
			{
				collisionShapes.Add(existingCollisionShape);
			}
			return ConvexPolygon.Combine(collisionShapes);
		}

		/// <summary>
		/// Any space other than Local reads the world-space lists. A fresh list is returned on each
		/// call, and it is empty when both flags are false.
		/// </summary>
		private List<ConvexPolygon> GetCollisionShapes(ESpace space, bool includeSolid, bool includeNonSolid)
		{
			List<ConvexPolygon> list = new List<ConvexPolygon>();
			if (space == ESpace.Local)
			{
				if (includeSolid)
				{
					list.AddRange(LocalSolidCollisionShapes);
				}
				if (includeNonSolid)
				{
					list.AddRange(LocalNonSolidCollisionShapes);
				}
			}
			else
			{
				if (includeSolid)
				{
					list.AddRange(WorldSpaceSolidCollisionShapes);
				}
				if (includeNonSolid)
				{
					list.AddRange(WorldSpaceNonSolidCollisionShapes);
				}
			}
			return list;
		}

		/// <summary>
		/// The box around all of the item's bounds, in the item's space.
		/// </summary>
		public Bounds Combined
		{
			// Triggers the lazy rebuild, then grows the first box to enclose the rest. Boxes
			// centered at (0,0,0) and (3,0,0), each of size 2, give center (1.5,0,0) and size
			// (5,2,2). With no boxes the result is a zero box at the origin.
			get
			{
				CheckCacheBounds();
				Bounds combined = default(Bounds);
				if (_bounds == null || _bounds.Length == 0)
				{
					return combined;
				}
				combined = _bounds[0].Bounds;
				for (int i = 1; i < _bounds.Length; i++)
				{
					combined.Encapsulate(_bounds[i].Bounds);
				}
				return combined;
			}
		}

		public Bounds ToBounds() => Combined;

		/// <summary>
		/// Each of these reads Combined anew, so every access re-checks the cache and
		/// re-encapsulates all the boxes.
		/// </summary>
		public Vector3 Size => Combined.size;

		public Vector3 Center => Combined.center;

		public Vector3 Min => Combined.min;

		public Vector3 Max => Combined.max;
	}
}

/*
 * Per-item spawn record: the item config and its derived data, the resulting SpawnedItem,
 * processed and position-found flags, local grid coordinate and position, rotation, depth, rotated
 * and interaction bound points, axis-aligned box corners and extremes, and grid bounds including
 * surrounds.
 */
using BELLENO.Core.Grid;
using UnityEngine;
namespace JALTETOR.DigSites;

public class SpawnInfoItem
{
	public DigSiteDiscoverableConfig _itemConfig;

	public ConfigItemDerivedData _configDerivedData;

	public SpawnedItem _spawnedItem;

	public bool _spawnProcessed;

	public bool _spawnPositionFound;

	public GridCoord _localGridCoord;

	public Vector3 _localPosition;

	public Vector3 _rotEuler;

	public float _depth;

	public Vector3[] _rotatedBoundsPoints;

	public Vector3[] _boundsPointsForInteractions;

	public Vector3[] _AABBPoints;

	public Vector3 _AABBMin;

	public Vector3 _AABBMax;

	public GridBounds _boundsIncludingSurrounds;
}

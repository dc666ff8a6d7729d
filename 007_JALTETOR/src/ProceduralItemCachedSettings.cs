/*
 * Mutable value struct bundling an item's floor area, position, rotation, two connection points
 * and root grid coordinate.
 */
using BELLENO.Core.Grid;
using UnityEngine;

namespace JALTETOR;

public struct ProceduralItemCachedSettings
{
	public FloorAreaInstance FloorArea;
	public Vector3 Position;
	public float Rotation;
	public Vector3 ConnectionPointA;
	public Vector3 ConnectionPointB;
	public GridCoord RootGridCoord;
}

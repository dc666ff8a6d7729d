using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The cell a ray picked on a landscape and the height it picked it at.
/// </summary>
public struct RaycastCoords
{
	public Vector3Int cell;
	public int height;

	public RaycastCoords(Vector3Int cell, int height)
	{
		this.cell = cell;
		this.height = height;
	}
}

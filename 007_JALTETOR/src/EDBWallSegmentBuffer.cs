/*
 * Dynamic buffer element describing a wall segment by its plane, float3 position, grid direction
 * and float height.
 */
using BELLENO.Core.Grid;
using BELLENO.Core.Maths;
using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR;

public struct EDBWallSegmentBuffer : IBufferElementData
{
	public BurstablePlane plane;

	public float3 position;

	public GridDirection direction;

	public float height;
}

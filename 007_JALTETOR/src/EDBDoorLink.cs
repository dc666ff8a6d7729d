/*
 * Dynamic buffer element pairing a linked entity with a float3 position.
 */
using BELLENO.Core.Grid;
using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR;

public struct EDBDoorLink : IBufferElementData
{
	public Entity Entity;

	public float3 Position;
}

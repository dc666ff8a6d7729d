/*
 * ECS component placing a look point of interest at a float3 position with an importance value.
 */
using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR
{
	public struct ECLookPoi : IComponentData
	{
		public float Importance;

		public float3 Position;
	}
}

/*
 * ECS component giving a construction job's location as a float3 and a rotation.
 */
using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR
{
	public struct ECJobConstruction : IComponentData
	{
		public float3 Location;

		public float Rotation;
	}
}

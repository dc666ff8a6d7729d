using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR
{
	/// <summary> An entity's position and rotation. </summary>
	public struct ECPTransform : IComponentData
	{
		public float3 Position;

		public quaternion Rotation;

		public void SetPositionRotation(float3 position, quaternion rotation)
		{
			Position = position;
			Rotation = rotation;
		}
	}
}

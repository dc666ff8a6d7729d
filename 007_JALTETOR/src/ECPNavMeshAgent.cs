using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR
{
	/// <summary> Where a character's path leads. </summary>
	public struct ECPNavMeshAgent : IComponentData
	{
		public float3 TargetPosition;

		public void SetTargetPosition(float3 position)
		{
			TargetPosition = position;
		}
	}
}

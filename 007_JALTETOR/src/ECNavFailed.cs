/*
 * ECS component recording the time at which navigation failed.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECNavFailed : IComponentData
	{
		public float FailedTime;
	}
}

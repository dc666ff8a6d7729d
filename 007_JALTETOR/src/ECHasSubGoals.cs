/*
 * ECS component holding one frame number, UpdateFrame, for entities with sub-goals.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECHasSubGoals : IComponentData
	{
		public int UpdateFrame;
	}
}

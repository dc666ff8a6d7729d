/*
 * ECS component linking a research job to its room entity.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECJobResearch : IComponentData
	{
		public Entity Room;
	}
}

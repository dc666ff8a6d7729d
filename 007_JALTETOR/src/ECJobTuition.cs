/*
 * ECS component linking a tuition job to its room and activity entities.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECJobTuition : IComponentData
	{
		public Entity Room;

		public Entity Activity;
	}
}

/*
 * ECS component linking a pastoral care job to its room and activity entities.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECJobPastoralCare : IComponentData
	{
		public Entity Room;

		public Entity Activity;
	}
}

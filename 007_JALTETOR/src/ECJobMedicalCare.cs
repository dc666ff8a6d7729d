/*
 * ECS component linking a medical care job to its room and activity entities.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECJobMedicalCare : IComponentData
	{
		public Entity Room;

		public Entity Activity;
	}
}

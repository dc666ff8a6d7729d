/*
 * ECS component linking a patient treatment job to an activity and two room entity fields.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECJobPatientTreatment : IComponentData
	{
		public Entity roomEntity;

		public Entity Room;

		public Entity Activity;
	}
}

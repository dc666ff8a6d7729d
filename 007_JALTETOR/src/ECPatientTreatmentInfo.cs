/*
 * ECS component holding patient treatment state: activity plus waiting and leave-queue flags.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECPatientTreatmentInfo : IComponentData
	{
		public Entity Activity;

		public bool Waiting;

		public bool LeaveQueue;
	}
}

/*
 * ECS component holding medical care state: activity, minimum success value, waiting and
 * leave-queue flags.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECMedicalCareInfo : IComponentData
	{
		public float effectedSuccessValueMin;

		public Entity Activity;

		public bool Waiting;

		public bool LeaveQueue;
	}
}

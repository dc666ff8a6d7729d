/*
 * ECS component holding pastoral care state: activity plus waiting and leave-queue flags.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECPastoralCareInfo : IComponentData
	{
		public Entity Activity;

		public bool Waiting;

		public bool LeaveQueue;
	}
}

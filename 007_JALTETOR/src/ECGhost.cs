/*
 * ECS component flagging whether a ghost counts toward room capacity.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECGhost : IComponentData
	{
		public bool CountTowardsRoomCapacity;
	}
}

/*
 * ECS component holding a marketing job's int target room, room entity and special-needs flags.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECJobMarketing : IComponentData
	{
		public int targetRoom;

		public SpecialNeedsFlags specialNeeds;

		public Entity Room;
	}
}

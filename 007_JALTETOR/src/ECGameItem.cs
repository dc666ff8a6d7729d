/*
 * ECS component holding an item's parent entity, definition ID, social-group lock flag and
 * room-permission exemption flag.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECGameItem : IComponentData
	{
		public Entity ParentItem;

		public bool IsLockedBySocialGroup;

		public long DefinitionID;

		public bool IsExemptFromRoomPermissions;
	}
}

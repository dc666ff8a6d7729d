/*
 * Component type with a static TryTeleport that returns false for any entity.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECStuckNavTeleport : IComponentData
	{
		public static bool TryTeleport(Entity characterEntity)
		{
			return false;
		}
	}
}

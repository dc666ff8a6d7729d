/*
 * A static helper that takes a master and a minion entity and returns a bool link result.
 */
using Unity.Entities;
using BELLENO.Core.Entities;

namespace JALTETOR;

public static class ItemLinkLogic
{
	public static bool LinkItems(Unity.Entities.Entity master, Unity.Entities.Entity minion)
	{
		bool linked;
		linked = default(bool);
		return linked;
	}
}

/*
 * ECS component linking a minion item to its master item entity.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECMinionItem : IComponentData
	{
		public Entity MasterItem;
	}
}

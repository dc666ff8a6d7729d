/*
 * ECS component naming the entity of an item's exclusive interaction.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECGameItemInteractions : IComponentData
	{
		public Entity ExclusiveInteraction;
	}
}

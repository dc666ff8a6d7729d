/*
 * ECS component recording a locator's reserving entity and whether it is interacting.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECInteractionLocator : IComponentData
	{
		public Entity Reserved;

		public bool IsInteracting;
	}
}

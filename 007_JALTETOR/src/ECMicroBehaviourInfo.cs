/*
 * Managed ECS component, being a class, that holds a character behaviour modifier.
 */
using Unity.Entities;

namespace JALTETOR
{
	public class ECMicroBehaviourInfo : IComponentData
	{
		public CharacterModifier_Behaviour Behaviour;
	}
}

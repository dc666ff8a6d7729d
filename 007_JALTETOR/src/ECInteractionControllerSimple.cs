using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// A simple controller state. LastStartedInteraction keeps the previous interaction after
	/// Interaction changes.
	/// </summary>
	public struct ECInteractionControllerSimple : IComponentData
	{
		public Entity Interaction;

		public Entity LastStartedInteraction;

		public InteractionController.EState State;

		public InteractionExitType ExitRequest;

		// The locator type this character's searches offer (see GooseToSearchInteractionBurst.FindNode).
		public int LocatorType;
	}
}

using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a character should have specific modifiers applied from a context.
	/// </summary>
	public class ApplyModifiers : IGameEvent
	{
		/// <summary>
		/// Stage selects which modifier pass to apply; Item and Interaction give the context.
		/// </summary>
		public BaseModifier.ModifyStage Stage;
		public Entity Character;
		public GameItemInstance Item;
		public InteractionDefinition Interaction;
	}
}

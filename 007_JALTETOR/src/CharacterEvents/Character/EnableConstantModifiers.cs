using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a character is having modifiers added when they gain something. If Enabled is false then they should be removed.
	/// </summary>
	public class EnableConstantModifiers : IGameEvent
	{
		/// <summary>
		/// True adds the constant modifiers; false removes the ones previously added for this Item
		/// and Interaction.
		/// </summary>
		public bool Enabled;
		public Entity Character;
		public GameItemInstance Item;
		public InteractionInstance Interaction;
	}
}

namespace JALTETOR
{
	/// <summary>
	/// Reaches a character's controls from its context.
	/// </summary>
	public class PlayerControlHelper
	{
		private readonly CharacterContext _context;

		private PlayerControlHelper(CharacterContext context)
		{
			_context = context;
		}

		public static PlayerControlHelper Reference(CharacterContext context) => new PlayerControlHelper(context);

		/// <summary> Sets the interaction the character is in; the source is who set it (none for an animation). </summary>
		public void SetInteraction(InteractionEvent interaction, object source)
		{
			if (_context != null)
				_context.Interaction = interaction;
		}
	}
}

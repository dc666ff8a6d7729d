namespace JALTETOR
{
	/// <summary>
	/// What a character's animation events reach: its animation, its kinematic state and its
	/// interaction state.
	/// </summary>
	public class CharacterContext
	{
		public readonly AnimationManager AnimationController = new AnimationManager();

		public readonly AnimationKinematicController AnimationKinematicController = new AnimationKinematicController();

		/// <summary> The interaction the character's animation last set. </summary>
		public InteractionEvent Interaction { get; set; } = InteractionEvent.None;
	}
}

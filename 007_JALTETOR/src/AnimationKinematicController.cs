namespace JALTETOR
{
	/// <summary>
	/// Whether a character's animation moves it (kinematic) rather than its own movement.
	/// </summary>
	public class AnimationKinematicController
	{
		public bool IsKinematic { get; private set; }

		public void SetKinematic(bool kinematic, AnimParam param, AnimTier tier, AnimSuffix suffix)
		{
			IsKinematic = kinematic;
		}
	}
}

namespace JALTETOR
{
	/// <summary>
	/// The state a character's state machine is in, as its number.
	/// </summary>
	public class CharacterState
	{
		public int CurrentState;
	}
}

namespace JALTETOR
{
	/// <summary> What a character is doing now. </summary>
	public enum CurrentStateValue
	{
		ECP_CHARACTERSTATE_SITTING_DOWN,
		ECP_CHARACTERSTATE_IN_VEHICLE,
	}
}

namespace JALTETOR;

/// <summary>
/// The medal won in a challenge event.
/// </summary>
public enum EChallengeEventMedalType
{
	None,
	Bronze,
	Silver,
	Gold
}

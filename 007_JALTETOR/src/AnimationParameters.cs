/*
 * Readonly bundle of side, status ID, optional ID and random value for GetClipDefs.
 */
namespace JALTETOR;

public struct AnimationParameters
{
	public readonly InteractionSide Side;

	public readonly int StatusID;

	public readonly int OptionalID;

	public readonly float Random;

	/// <summary>
	/// With no arguments, new AnimationParameters() calls the struct's zero-filling constructor,
	/// not this one, so the defaults here apply only when an argument is passed.
	/// </summary>
	public AnimationParameters(InteractionSide side = InteractionSide.Default, int statusID = 0, int optionalID = 0, float random = 0f)
	{
		Side = side;
		StatusID = statusID;
		OptionalID = optionalID;
		Random = random;
	}
}

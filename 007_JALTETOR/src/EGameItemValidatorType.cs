namespace JALTETOR;

/// <summary>
/// The kind of placement validator of a game item's interaction.
/// </summary>
public enum EGameItemValidatorType
{
	RoadLink
}

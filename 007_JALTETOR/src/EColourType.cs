namespace JALTETOR;

/// <summary>
/// The colour set a value is shown in.
/// </summary>
public enum EColourType
{
	EVENT_COIN,
	CRAFTING_MATERIAL
}

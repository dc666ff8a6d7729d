namespace JALTETOR;

/// <summary>
/// A property a floor area can have.
/// </summary>
public enum EFloorAreaProperty
{
	IsBuildable,
	CleaningSet,
	SwimmingSet
}

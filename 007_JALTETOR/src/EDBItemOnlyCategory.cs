namespace JALTETOR;

/// <summary>
/// Item categories that only items carry.
/// </summary>
public enum EDBItemOnlyCategory
{
	Weed,
	CleanableLitter,
	Scenery,
	Projects,
	PlotAnchor
}

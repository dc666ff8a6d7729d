namespace JALTETOR;

/// <summary>
/// The purpose of the route a character is looking for.
/// </summary>
public enum ERouteCategory
{
	FIXING
}

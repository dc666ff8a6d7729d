namespace JALTETOR;

/// <summary>
/// Which world the hub menus are split for now.
/// </summary>
public static class HubMenuHierarchy
{
	public enum SplitHubWorld
	{
		None,
		Metagame
	}

	public static SplitHubWorld CurrentSplitHub;
}

namespace JALTETOR;

/// <summary>
/// Which side of a networked game this process runs.
/// </summary>
public static class GameNetworkManager
{
	public static bool IsServer { get; set; }
}

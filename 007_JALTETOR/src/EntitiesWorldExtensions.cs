namespace JALTETOR;

/// <summary>
/// The role of an entities world, taken from the role this process plays.
/// </summary>
public static class EntitiesWorldExtensions
{
	public static bool IsClient(this Unity.Entities.World world) => Game.IsClient;

	public static bool IsServer(this Unity.Entities.World world) => GameNetworkManager.IsServer;
}

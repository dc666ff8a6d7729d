using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The client world's singleton: the world entity it is joined to, its connection state and the
/// state of the match it plays.
/// </summary>
public struct ClientData : IComponentData
{
	public struct WorldLink
	{
		public Entity Entity;

		public bool Is() => Entity != Entity.Null;
	}

	public WorldLink World;
	public EClientState ClientState;
	public EClientGameState ClientGameState;
}

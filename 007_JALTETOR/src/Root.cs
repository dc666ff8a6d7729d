namespace JALTETOR;

/// <summary>
/// The game's managers, as the active world's game systems hold them.
/// </summary>
public static class Root
{
    public static T GetManager<T>() where T : BELLENO.Core.IGameSystem => BELLENO.Core.World.Active.GameSystems.Get<T>();
}

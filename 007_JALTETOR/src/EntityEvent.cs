using BELLENO.Core;

namespace JALTETOR;

/// <summary>
/// Sends an entity's event of type T to the game's event hub.
/// </summary>
public static class EntityEvent<T> where T : IGameEvent
{
	public static bool Dispatch(T gameEvent) => GameEvents.Instance.TriggerEvent(gameEvent);
}

using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// Runs the interactions that graphs request on the fly. One instance serves the game; it knows the
/// interactable items by UID and whether this machine leads the session.
/// </summary>
public class DynamicInteractionManager
{
	public static DynamicInteractionManager Instance { get; set; }

	private readonly Dictionary<int, GameItemDefinition> _interactions = new Dictionary<int, GameItemDefinition>();

	/// <summary>
	/// True unless another machine leads the session; a game played alone is always its own master.
	/// </summary>
	public bool IsMaster { get; set; } = true;

	public bool IsMasterMachine() => IsMaster;

	public void RegisterInteraction(int uid, GameItemDefinition item)
	{
		_interactions[uid] = item;
	}

	public bool TryGetInteraction(int uid, out GameItemDefinition item) => _interactions.TryGetValue(uid, out item);
}

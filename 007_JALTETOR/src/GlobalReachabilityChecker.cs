using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// Collects the items whose reachability must be checked again.
/// </summary>
public static class GlobalReachabilityChecker
{
	public static bool Initialised { get; set; }

	public static readonly Queue<GameItemInstance> PendingItems = new Queue<GameItemInstance>();

	public static void CheckItemReachable(GameItemInstance item)
	{
		if (item != null && !PendingItems.Contains(item))
			PendingItems.Enqueue(item);
	}
}

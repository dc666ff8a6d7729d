using BELLENO.Core;

namespace JALTETOR;

/// <summary>
/// Raised when the grid under an item must be scanned again.
/// </summary>
public class GridScanningRequired : IGameEvent
{
	public GameItemEntity Item { get; }

	public GridScanningRequired(GameItemEntity item)
	{
		Item = item;
	}
}

using Unity.Mathematics;

namespace JALTETOR;

/// <summary>
/// The main view of the level.
/// </summary>
public class MasterViewingWindow
{
	public static MasterViewingWindow Instance { get; } = new MasterViewingWindow();

	/// <summary>
	/// Moves an item's position for the exterior warping of the grid; the view applies none.
	/// </summary>
	public void GridExteriorWarpingHelper(GameItemInstance item, ref float3 position)
	{
	}
}

using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// The grab tool: the grab points it currently offers.
/// </summary>
public class MGrabTool
{
	public readonly List<GrabPoint> GrabPoints = new List<GrabPoint>();

	public void OnGrabPointRemoval(GrabPoint grabPoint) => GrabPoints.Remove(grabPoint);
}

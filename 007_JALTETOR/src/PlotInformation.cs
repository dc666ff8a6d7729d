using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// One plot of the build plan: its area and the height of its anchor collider.
	/// </summary>
	public class PlotInformation
	{
		public Bounds Bounds;
		public float AnchorColliderHeight;
	}
}

using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
	/// <summary>
	/// The activation of a Cannon item on a plot.
	/// </summary>
	public class PlotActivationCannonItem : PlotActivationItem
	{
		public PlotActivationCannonItem(GameObject activationObject) : base(activationObject)
		{
		}
	}
}

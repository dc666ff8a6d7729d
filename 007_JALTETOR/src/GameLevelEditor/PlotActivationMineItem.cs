using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
	/// <summary>
	/// The activation of a Mine item on a plot.
	/// </summary>
	public class PlotActivationMineItem : PlotActivationItem
	{
		public PlotActivationMineItem(GameObject activationObject) : base(activationObject)
		{
		}
	}
}

using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
	/// <summary>
	/// The activation of a MineSweeper item on a plot.
	/// </summary>
	public class PlotActivationMineSweeperItem : PlotActivationItem
	{
		public PlotActivationMineSweeperItem(GameObject activationObject) : base(activationObject)
		{
		}
	}
}

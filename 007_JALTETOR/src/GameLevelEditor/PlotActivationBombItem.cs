using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
	/// <summary>
	/// The activation of a Bomb item on a plot.
	/// </summary>
	public class PlotActivationBombItem : PlotActivationItem
	{
		public PlotActivationBombItem(GameObject activationObject) : base(activationObject)
		{
		}
	}
}

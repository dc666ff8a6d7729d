using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
	/// <summary>
	/// The activation of a StunMine item on a plot.
	/// </summary>
	public class PlotActivationStunMineItem : PlotActivationItem
	{
		public PlotActivationStunMineItem(GameObject activationObject) : base(activationObject)
		{
		}
	}
}

using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
	/// <summary>
	/// The activation of a Spike item on a plot.
	/// </summary>
	public class PlotActivationSpikeItem : PlotActivationItem
	{
		public PlotActivationSpikeItem(GameObject activationObject) : base(activationObject)
		{
		}
	}
}

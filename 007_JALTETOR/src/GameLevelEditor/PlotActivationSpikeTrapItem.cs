using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
	/// <summary>
	/// The activation of a SpikeTrap item on a plot.
	/// </summary>
	public class PlotActivationSpikeTrapItem : PlotActivationItem
	{
		public PlotActivationSpikeTrapItem(GameObject activationObject) : base(activationObject)
		{
		}
	}
}

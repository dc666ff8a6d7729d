using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
	/// <summary>
	/// The activation of a fire dart trap item on a plot.
	/// </summary>
	public class PlotActivationFireDartTrapItem : PlotActivationItem
	{
		public PlotActivationFireDartTrapItem(GameObject activationObject) : base(activationObject)
		{
		}
	}
}

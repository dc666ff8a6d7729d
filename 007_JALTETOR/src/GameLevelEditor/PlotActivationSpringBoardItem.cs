using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
	/// <summary>
	/// The activation of a SpringBoard item on a plot.
	/// </summary>
	public class PlotActivationSpringBoardItem : PlotActivationItem
	{
		public PlotActivationSpringBoardItem(GameObject activationObject) : base(activationObject)
		{
		}
	}
}

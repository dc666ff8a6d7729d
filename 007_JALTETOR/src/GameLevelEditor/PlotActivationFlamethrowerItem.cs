using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
	/// <summary>
	/// The activation of a Flamethrower item on a plot.
	/// </summary>
	public class PlotActivationFlamethrowerItem : PlotActivationItem
	{
		public PlotActivationFlamethrowerItem(GameObject activationObject) : base(activationObject)
		{
		}
	}
}

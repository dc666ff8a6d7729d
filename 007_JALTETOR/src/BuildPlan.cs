using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The plots laid out for building, looked up by world position.
	/// </summary>
	public class BuildPlan
	{
		public readonly List<PlotInformation> Plots = new List<PlotInformation>();

		public PlotInformation GetPlotInformation(Vector3 worldPosition)
		{
			foreach (PlotInformation plot in Plots)
			{
				if (plot.Bounds.Contains(worldPosition))
					return plot;
			}
			return null;
		}
	}
}

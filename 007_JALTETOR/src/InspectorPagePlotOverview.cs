/*
 * Inspector page that opens only for plot entities and stores the plot. Every entity is
 * initialised first, but an entity that is not a plot never reaches the base open.
 */
using TMPro;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.UI;
using BELLENO.Core.Entities;
using BELLENO.Core.Localisation;
using JALTETOR.BuildEvents.Build.Plot;

namespace JALTETOR
{
	public class InspectorPagePlotOverview : InspectorPage
	{
		FloorAreaPlotInstance _plot = null;

		public override void Open( ManagedEntity managedEntity )
		{
			Instance_Initialise( managedEntity );

			_plot = managedEntity as FloorAreaPlotInstance;

			if ( null != _plot )
			{
				base.Open( managedEntity );
			}
		}

		public override void Close()
		{
			base.Close();
		}

		void OnBuildTimeRemainingChange( BuildTimeRemainingChange e )
		{
			RefreshWidgets();
		}

		void RefreshWidgets()
		{
		}
	}
}

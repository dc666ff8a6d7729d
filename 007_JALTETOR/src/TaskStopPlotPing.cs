/*
 * Authoring-side definition for the stop-plot-ping task, typed to build EDBTaskStopPlotPing
 * elements.
 */
using System;
using System.Runtime.CompilerServices;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using UnityEngine;
using UnityEngine.Events;
using System.Diagnostics.CodeAnalysis;
namespace JALTETOR
{
	[System.Serializable]
	public class TaskStopPlotPing : TaskDefinition<EDBTaskStopPlotPing>
	{
		/// <summary>
		/// Empty body: the element is left as passed in, with nothing copied from the graph.
		/// </summary>
		public override void CreateBlittable(ref EDBTaskStopPlotPing element, GraphDefinition graph)
		{
		}
	
		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
	}
}

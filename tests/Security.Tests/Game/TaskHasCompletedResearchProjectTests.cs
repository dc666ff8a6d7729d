/*
 * Bakes a research-project task into its blittable element against a graph of three states and
 * checks that both transitions carry through. The state IDs 10, 20 and 30 sit at list positions 0,
 * 1 and 2, so the targets 20 and 30 are expected as indexes 1 and 2.
 */
using System.Collections.Generic;
using BELLENO.Core.GOOSE;
using JALTETOR;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>The baked task leads to the states its true and false transitions name.</summary>
	public class TaskHasCompletedResearchProjectTests
	{
		[Fact]
		public void BakingKeepsBothTransitions()
		{
			var graph = ScriptableObject.CreateInstance<GraphDefinition>();
			try
			{
				graph.States = new List<StateDefinition> { new StateDefinition { ID = 10 }, new StateDefinition { ID = 20 }, new StateDefinition { ID = 30 } };
				var task = new TaskHasCompletedResearchProject();
				task.TransitionTrue.StateTo = 20;
				task.TransitionFalse.StateTo = 30;
				var element = new EDBTaskHasCompletedResearchProject();

				task.CreateBlittable(ref element, graph);

				Assert.Equal(1, element.TransitionTrue.StateToIndex);
				Assert.Equal(2, element.TransitionFalse.StateToIndex);
			}
			finally
			{
				Object.Destroy(graph);
			}
		}
	}
}

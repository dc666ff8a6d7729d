/*
 * Builds two plots, files one activity under each, then merges the second plot into the master. It
 * checks that the master's entry finds both activities and that the other plot has no entry left.
 * It also checks that the shared AreaQuery.activityInstances list ends empty. The global campus
 * state is set to a fresh instance holding only the master plot, then reset.
 */
using System.Collections.Generic;
using BELLENO.Core.Utils;
using JALTETOR;
using Unity.Entities;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// When two plots merge, the activities indexed under the master plot stay indexed there.
	/// </summary>
	public class ActivityRoomAreaTableTests
	{
		/// <summary>
		/// Owner stub whose Areas list decides the plot an activity is filed under. FloorArea reads
		/// Areas[0], so the list must hold an area before that is read.
		/// </summary>
		private class Owner : IActivityOwner, IAreaOwner
		{
			public List<FloorAreaInstance> Areas = new List<FloorAreaInstance>();
			public IReadOnlyList<FloorAreaInstance> CurrentAreas => Areas;
			public int ID => 1;
			public string Name => "owner";
			public Entity Entity => Entity.Null;
			public ActivityContainer Activities => null;
			public Vector3 Position => Vector3.zero;
			public GameObject GameObject => null;
			public FloorAreaInstance FloorArea => Areas[0];
			public TagInteractionTable InteractionTable => null;
			public void DisplayDebugLink(DebugWindowManager.DebugWindow window, string prefix = "", string suffix = "") { }
		}

		private class Activity : ActivityInstance
		{
			public Owner AreaOwner = new Owner();
			public override IActivityOwner Owner => AreaOwner;
			public override void UpdateOwnerEntity() { }
		}

		[Fact]
		public void MergeKeepsMasterAndMovedActivitiesUnderTheMasterPlot()
		{
			var master = new FloorAreaPlotInstance();
			var other = new FloorAreaPlotInstance();
			CampusState.Set(new CampusState());
			// Only the master plot is registered in the campus's floor areas.
			CampusState.Get().FloorAreas.Add(master);
			var table = new ActivityRoomAreaTable();
			var onMaster = new Activity();
			onMaster.AreaOwner.Areas.Add(master);
			var onOther = new Activity();
			onOther.AreaOwner.Areas.Add(other);
			table.Add(onMaster);
			table.Add(onOther);

			table.OnPlotsMerged(master, other);

			var found = new List<ActivityInstance>();
			// Find is keyed by the hash of an empty string and adds its matches to the list passed
			// by ref.
			table.Get(master).Find(string.Empty.GetHashCode(), ref found);
			Assert.Equal(new HashSet<ActivityInstance> { onMaster, onOther }, new HashSet<ActivityInstance>(found));
			Assert.Null(table.Get(other));
			Assert.Empty(AreaQuery.activityInstances);
			// Resets the global campus state for later tests.
			CampusState.Set(null);
		}
	}
}

/*
 * Holds one activity registry that files each activity into several lookup tables at once: by
 * owner, by room, by plot, by attribute and by attribute per room. AddActivity and RemoveActivity
 * pick the tables from the activity's type and its owner. Both methods must therefore see the same
 * owner and type for an activity to leave every table it joined. A plot-merge event, listened for
 * from construction until Destroy, rekeys the three area-keyed tables.
 */
using System.Collections.Generic;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR;

public class ActivityDatabase : StaticGameSystem<ActivityDatabase>, IGameSystem
{
	public readonly ActivityOwnerTable ByOwner = new ActivityOwnerTable();

	public readonly ActivityRoomAreaTable ByRoom = new ActivityRoomAreaTable();

	public readonly ActivityPlotAreaTable ByPlot = new ActivityPlotAreaTable();

	public readonly ActivityAttributeTable ByAttribute = new ActivityAttributeTable();

	public readonly ActivityAttributeRoomTable ByAttributeByRoom = new ActivityAttributeRoomTable();

	public readonly CharacterModifier_AttributeScoresDefinitionTable AttributeScoresDefinitions = new CharacterModifier_AttributeScoresDefinitionTable();

	public ActivityDatabase()
	{
		AddListeners();
	}

	public override void Destroy()
	{
		RemoveListeners();
	}

	/// <summary>
	/// AttributeScoresDefinitions is not cleared by Reset.
	/// </summary>
	public void Reset()
	{
		ByOwner.Clear();
		ByRoom.Clear();
		ByPlot.Clear();
		ByAttribute.Clear();
		ByAttributeByRoom.Clear();
	}

	public void AddActivity(ActivityInstance instance)
	{
		// Owners that are not area owners have no areas to file under, so their activities go into
		// ByOwner only.
		if (instance.Owner is IAreaOwner areaOwner)
		{
			ByOwner.Add(instance);
			ByRoom.Add(instance);
			if (instance is PlotActivityInstance)
			{
				ByPlot.Add(instance);
			}
			if (instance is IActivityAttributeModifier activityAttributeModifier)
			{
				ByAttribute.Add(instance);
				if (areaOwner is FloorAreaInstance key)
				{
					ByAttributeByRoom.Add(instance);
				}
			}
		}
		else
		{
			ByOwner.Add(instance);
		}
	}

	public void RemoveActivity(ActivityInstance instance)
	{
		if (instance.Owner is IAreaOwner areaOwner)
		{
			ByOwner.Remove(instance);
			ByRoom.Remove(instance);
			if (instance is PlotActivityInstance)
			{
				ByPlot.Remove(instance);
			}
			if (instance is IActivityAttributeModifier activityAttributeModifier)
			{
				ByAttribute.Remove(instance);
				if (areaOwner is FloorAreaInstance key)
				{
					ByAttributeByRoom.Remove(instance);
				}
			}
		}
		else
		{
			ByOwner.Remove(instance);
		}
	}

	private void AddListeners()
	{
		GameEvents.Instance.AddListener<BuildEvents.Build.Plot.Merged>(OnPlotsMerged);
	}

	private void RemoveListeners()
	{
		GameEvents.Instance.RemoveListener<BuildEvents.Build.Plot.Merged>(OnPlotsMerged);
	}

	/// <summary>
	/// Both plots' floor areas are taken from the event before any table rekeys, so
	/// every table sees the same pair of areas.
	/// </summary>
	private void OnPlotsMerged(BuildEvents.Build.Plot.Merged e)
	{
		FloorAreaInstance masterPlotFloorArea = e.MasterPlot;
		FloorAreaInstance otherPlotFloorArea = e.OtherPlot;
		// ByRoom and ByPlot each fill and then empty the shared AreaQuery.activityInstances
		// buffer, so they must run one after the other. ByOwner and ByAttribute are not keyed by
		// area and need no change.
		ByRoom.OnPlotsMerged(masterPlotFloorArea, otherPlotFloorArea);
		ByPlot.OnPlotsMerged(masterPlotFloorArea, otherPlotFloorArea);
		ByAttributeByRoom.OnPlotsMerged(masterPlotFloorArea, otherPlotFloorArea);
	}
}

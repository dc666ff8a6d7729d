/*
 * Owns every CareerGoalInstance and the list of pinned objectives shown during a level. Save and
 * restore go through each goal. Save data for a goal ID not yet in CareerGoals is held in
 * UnrestoredSavedataBuffer and retried on the next RestoreFromSave. PostLevelLoad opens a level
 * window in which UpdateActiveObjectives collects pinned objectives from each goal's current rank,
 * and OnScenarioEnded closes it by hiding and clearing them. Goals report changes through
 * SetCareerObjectivesDirty.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using JALTETOR.Save;
using BELLENO.Core.Localisation;

namespace JALTETOR;

using UnityEngine;
using UnityEngine.Assertions;
using BELLENO.Core;
using BELLENO.Core.Utils;

public partial class CareerGoalsManager : MustCallDestroy
{
	// The actual instances of Goals
	public List<CareerGoalInstance> CareerGoals { get; }
	/// <summary>
	/// Set by SetCareerObjectivesDirty from goals and from this class, and cleared at the start of
	/// UpdateActiveObjectives.
	/// </summary>
	bool _careerObjectivesDirty;

	public const int MAX_PINNED_GOALS = 3;
	public List<CareerGoalObjectiveInstance> PinnedObjectives { get; }
	/// <summary>
	/// True from PostLevelLoad until OnScenarioEnded. UpdateActiveObjectives does nothing while it
	/// is false.
	/// </summary>
	bool _objectivesActiveInLevel;
	int _updateGoalTurn;

	// We need to keep hold of any goals we load in from a save, until we get a chance to put them in their position.
	List<CareerGoalsSaveData.GoalData> UnrestoredSavedataBuffer;

	/// <summary>
	/// For each goal and each rank slot, registers a localisation variable on the goal title. The
	/// variable is named by the one-based slot number, so slot 0 gives "1", and its value is the
	/// objective's definition name.
	/// </summary>
	void OnLocalizeEvent()
	{
		if (CareerGoals != null)
		{
			foreach (var goal in CareerGoals)
			{
				for (int r = 0; r < goal.Objectives.Length; ++r)
				{
					foreach (var objective in goal.Objectives[r])
					{
						if (objective is CareerGoalObjectiveInstance goalObjective)
							LocManager.LocalVar(goal.Definition.Title, $"{r + 1}", goalObjective.Definition.Name);
					}
				}
			}
		}
	}

	/// <summary>
	/// The goal is pinned before the claimed check, so pinning a claimed rank still sets Pinned but
	/// adds no objectives. The rank's slot must already be built.
	/// </summary>
	public void PinGoalAtRank(CareerGoalInstance goal, CareerGoalRank rank)
	{
		goal.SetPinned(true);
		if (goal.IsClaimed(rank))
		{
			Debug.LogError("Attempting to pin an already claimed goal.", goal._prefab);
			return;
		}

		foreach (var objective in goal.Objectives[(int)rank - (int)CareerGoalRank.Bronze])
		{
			if (objective is CareerGoalObjectiveInstance goalObjective)
			{
				goalObjective.SetVisibility(true);
				AddPinnedObjective(goalObjective);
			}
		}

		SetCareerObjectivesDirty();
	}

	/// <summary>
	/// The goal is unpinned before the claimed check. Each objective of the rank is hidden and
	/// removed from PinnedObjectives.
	/// </summary>
	public void UnpinGoalAtRank(CareerGoalInstance goal, CareerGoalRank rank)
	{
		goal.SetPinned(false);
		if (goal.IsClaimed(rank))
		{
			Debug.LogError("Attempting to pin an already claimed goal.", goal._prefab);
			return;
		}

		foreach (var objective in goal.Objectives[(int)rank - (int)CareerGoalRank.Bronze])
		{
			if (objective is CareerGoalObjectiveInstance goalObjective)
			{
				goalObjective.SetVisibility(false);
				RemovePinnedObjective(goalObjective);
			}
		}

		SetCareerObjectivesDirty();
	}

	/// <summary>
	/// Visibility is set even when the objective is already listed, and the list never gains a
	/// duplicate here.
	/// </summary>
	private void AddPinnedObjective(CareerGoalObjectiveInstance objective)
	{
		objective.SetVisibility(true);
		if (!PinnedObjectives.Contains(objective))
		{
			PinnedObjectives.Add(objective);
		}
	}

	public void RemovePinnedObjective(CareerGoalObjectiveInstance objective)
	{
		if (PinnedObjectives.Contains(objective))
		{
			PinnedObjectives.Remove(objective);
		}
	}

	public override void Destroy()
	{
		base.Destroy();
		if (CareerGoals != null)
		{
			foreach (var goal in CareerGoals)
			{
				goal.Destroy();
			}
		}
	}

	#region Save/Load
	/// <summary>
	/// The local function finds the goal by definition ID and restores it. It returns false when no
	/// goal with that ID exists yet.
	/// </summary>
	public void RestoreFromSave(in CareerGoalsSaveData saveData, IDefinitionAssetDatabase<ObjectiveDefinition> objectiveDefinitionDatabase)
	{
		bool t_LoadGoalFromSave(ref CareerGoalsSaveData.GoalData goalSaveData)
		{
			var id = goalSaveData.ID;
			int index = CareerGoals.FindIndex((goal) => goal.Definition.ID == id);
			if (index > -1)
			{
				CareerGoals[index].RestoreFromSave(in goalSaveData, this, objectiveDefinitionDatabase);
				return true;
			}
			return false;
		}

		if (saveData.CareerGoals != null)
		{
			// first ensure that any prerequisites have a chance to be loaded
			UnrestoredSavedataBuffer.ForEach((goal) => t_LoadGoalFromSave(ref goal));
			// Drops buffered entries whose goal now exists, since the line above has just restored
			// them.
			UnrestoredSavedataBuffer.RemoveAll((goal) => CareerGoals.Find((g) => g.Definition.ID == goal.ID) != null);

			// Entries from this save that still have no matching goal are buffered for the next
			// call.
			foreach ((var goal, var i) in saveData.CareerGoals.Select((goal, i) => (goal, i)))
			{
				var goalSaveData = goal; // Can't pass iteration variables as ref parameters
				if (!t_LoadGoalFromSave(ref goalSaveData))
				{
					// Add goal to unrestored buffer to try again on the next attempt
					UnrestoredSavedataBuffer.Add(saveData.CareerGoals[i]);
				}
			}
		}

		SetCareerObjectivesDirty();
	}

	/// <summary>
	/// Inactive goals are not written, so their state is not kept by this save.
	/// </summary>
	public CareerGoalsSaveData Save()
	{
		var saveData = new CareerGoalsSaveData();
		foreach (var goal in CareerGoals)
		{
			Assert.IsNotNull(goal);
			if (goal.IsActive())
			{
				// Only save off active or claimed goals
				saveData.CareerGoals.Add(goal.Save());
			}
		}

		return saveData;
	}
	#endregion

	public void SetCareerObjectivesDirty()
	{
		_careerObjectivesDirty = true;
	}

	public void PostLevelLoad()
	{
		InitActiveObjectives();
	}

	private void InitActiveObjectives()
	{
		_objectivesActiveInLevel = true;
		UpdateActiveObjectives();
	}

	/// <summary>
	/// Collects the pinned objectives of every goal whose current rank is active.
	/// </summary>
	private void UpdateActiveObjectives()
	{
		_careerObjectivesDirty = false;
		if (!_objectivesActiveInLevel)
			return;
		foreach (var goal in CareerGoals)
		{
			// Skips goals with rank None or an unbuilt slot, so InitObjectivesForGoal always
			// indexes a built list.
			if (goal.CurrentActiveRank != CareerGoalRank.None && goal.IsActive(goal.CurrentActiveRank))
				InitObjectivesForGoal(goal);
		}
	}

	/// <summary>
	/// Adds only objectives whose own Pinned flag is set. Every entry is expected to be a
	/// CareerGoalObjectiveInstance.
	/// </summary>
	private void InitObjectivesForGoal(CareerGoalInstance goal)
	{
		var objectives = goal.Objectives[(int)goal.CurrentActiveRank - (int)CareerGoalRank.Bronze];
		foreach (var objective in objectives)
		{
			var objInstance = objective as CareerGoalObjectiveInstance;
			Assert.IsNotNull(objInstance);
			if (objInstance.Pinned)
				PinnedObjectives.Add(objInstance);
		}
	}

	public void OnScenarioEnded()
	{
		TerminateActiveObjectives();
	}

	/// <summary>
	/// Clears the level flag, hides each pinned objective using a copy of the list, then empties
	/// the list.
	/// </summary>
	private void TerminateActiveObjectives()
	{
		_objectivesActiveInLevel = false;
		foreach (var instance in PinnedObjectives.ToList())
		{
			instance.SetVisibility(false);
		}
		PinnedObjectives.Clear();
	}

	public void OnUpdate()
	{
	}

	/// <summary>
	/// Draws one debug row per goal, in CareerGoals order.
	/// </summary>
	private void OnDisplayDebugInfo(DebugWindowManager.DebugWindow window)
	{
		foreach (var goal in CareerGoals)
		{
			goal.DisplayDebugInfo(window);
		}
	}
}

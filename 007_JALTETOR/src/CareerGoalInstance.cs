/*
 * Tracks the runtime state of one career goal: a status bit set (active, discovered, and one
 * complete bit and one claimed bit per rank), the current rank, the pin state, and an array
 * holding one objective list per rank at index rank minus Bronze. InitObjectives fills a rank's
 * slot when the goal is discovered, when a restored rank has saved progress, or when every
 * objective of the current rank is complete and the next rank starts. IsActive(rank) treats a slot
 * that is still null as not started, and Save writes only started ranks. Completing or claiming a
 * rank sets the single-rank flag shifted left by rank minus one. Changes are reported to
 * CareerGoalsManager through SetCareerObjectivesDirty.
 */
using System.Linq;
using System.Collections.Generic;
using BELLENO;
using BELLENO.Core;
using UnityEngine;
using UnityEngine.Assertions;
using JALTETOR.Save;
using BELLENO.Core.Utils;

namespace JALTETOR;

public partial class CareerGoalInstance : MustCallDestroy
{
	public readonly CareerGoalDefinition Definition;

	public CareerGoalStatus CurrentGoalStatus { get; private set; }
	public CareerGoalRank CurrentActiveRank { get; private set; }
	public bool Pinned { get; private set; }

	/// <summary>
	/// One list per rank at index rank minus Bronze. A slot stays null until InitObjectives builds
	/// it, and IsActive(rank) relies on that.
	/// </summary>
	public readonly List<CareerGoalObjectiveInstance>[] Objectives;
	/// <summary>
	/// SetPinned copies the goal's pin state onto each badge.
	/// </summary>
	public CareerGoalBadge[] BadgeStatuses;

	#region Event Callbacks
	public System.Action OnActiveGoalRankChanged;
	public System.Action OnClaimedStateChanged;
	public System.Action OnPinnedStateChanged;
	#endregion

	/// <summary>
	/// Replaces the rank's slot with a new list sized to its definitions. Each objective is made by
	/// its definition's CreateInstance, which gets this goal and the rank.
	/// </summary>
	void InitObjectives(List<CareerGoalObjectiveDefinition> objectiveDefinitions, CareerGoalRank rank)
	{
		Objectives[(int)rank - (int)CareerGoalRank.Bronze] = new List<CareerGoalObjectiveInstance>(objectiveDefinitions.Count);
		for (int i = 0; i < objectiveDefinitions.Count; ++i)
		{
			// For a hidden definition at Bronze, SetPinned runs once per objective. Only the first
			// call changes Pinned, but OnPinnedStateChanged fires on every call.
			if (Definition.Hidden && rank == CareerGoalRank.Bronze)
			{
				SetPinned(true);
			}

			Objectives[(int)rank - (int)CareerGoalRank.Bronze].Add(objectiveDefinitions[i].CreateInstance(this, rank, null));
		}
	}

	/// <summary>
	/// Destroys the base first, then every objective in every rank list. Null entries inside a list
	/// are skipped.
	/// </summary>
	public override void Destroy()
	{
		base.Destroy();
		foreach (var rankObjectives in Objectives)
			foreach (var objective in rankObjectives)
				objective?.Destroy();
	}

	/// <summary>
	/// Looks only at the current rank's list, and only at LevelObjectiveInstance entries in it.
	/// </summary>
	public void ResetSubgoalsRestoredFlag()
	{
		if (IsActive())
		{
			foreach (var objective in Objectives[(int)GetActiveRank() - (int)CareerGoalRank.Bronze])
			{
				if (objective is LevelObjectiveInstance levelRootObjective)
					levelRootObjective.ResetSubgoalsRestoredFlag();
			}
		}
	}

	public void RestoreFromSave(in CareerGoalsSaveData.GoalData goalData, CareerGoalsManager careerGoalsManager, IDefinitionAssetDatabase<ObjectiveDefinition> objectiveDefinitionDatabase)
	{
		if (careerGoalsManager != null)
		{
			careerGoalsManager.SetCareerObjectivesDirty();
		}

		// We can't use GetActiveRank since it can mark the Goal as active
		// which would result in the Objectives instantiating prematurely
		CurrentActiveRank = Definition.GetCurrentRank();
		CurrentGoalStatus = goalData.GoalStatus;

		// Slot r maps to rank Bronze + r. Claimed ranks keep a null slot, and their claimed bit
		// survives only through GoalStatus.
		for (int r = 0; r < Objectives.Length; ++r)
		{
			CareerGoalRank thisRank = CareerGoalRank.Bronze + r;
			// If we the rank is already claimed then we don't need to create and restore the objectives
			if (!IsClaimed(thisRank))
			{
				// Check whether saved goals contains progress for this rank
				int index = goalData.RanksSaveData.FindIndex((rank) => rank.RankID == thisRank);
				// A rank with no saved RankData is left unbuilt, so it does not count as active.
				if (index > -1)
				{
					InitObjectives(Definition.RankObjectiveDefinitions[r], thisRank);
					RestoreGoalObjectivesFromSave(goalData.RanksSaveData[index].ObjectiveData, Objectives[r], objectiveDefinitionDatabase);
				}
			}
		}

		if ((goalData.GoalStatus & CareerGoalStatus.FlagSingleRankComplete) != 0)
		{
			OnRankComplete(CareerGoalRank.Bronze);
		}
	}

	/// <summary>
	/// Saved data is matched to objectives by ID. An objective with no saved entry keeps its
	/// freshly built state, and saved entries with no matching objective are ignored.
	/// </summary>
	private void RestoreGoalObjectivesFromSave(List<CareerGoalsSaveData.ObjectiveData> objectivesSaveData, List<CareerGoalObjectiveInstance> objectives, IDefinitionAssetDatabase<ObjectiveDefinition> objectiveDefinitionDatabase)
	{
		foreach (var objective in objectives)
		{
			var objectiveSaveData = objectivesSaveData.Find((data) => data.ObjectiveID == objective.ID);
			if (objectiveSaveData != null)
				objective.RestoreFromSave(in objectiveSaveData);
		}
	}

	/// <summary>
	/// The whole status bit set is written, so complete and claimed bits persist even for ranks
	/// whose objectives are not saved.
	/// </summary>
	public CareerGoalsSaveData.GoalData Save()
	{
		var saveData = new CareerGoalsSaveData.GoalData();
		saveData.ID = Definition.ID;
		saveData.GoalStatus = CurrentGoalStatus;

		for (int r = 1; r <= Objectives.Length; ++r)
		{
			var rank = (CareerGoalRank)r;
			// Only ranks whose objective list was built while the goal is active produce RankData.
			if (IsActive(rank))
			{
				// Only save off active or claimed goals
				var rankSaveData = new CareerGoalsSaveData.RankData();
				rankSaveData.RankID = rank;
				foreach (var objective in Objectives[(int)rank - (int)CareerGoalRank.Bronze])
				{
					objective.Save(out var objectiveData);
					rankSaveData.ObjectiveData.Add(objectiveData);
				}

				saveData.RanksSaveData.Add(rankSaveData);
			}
		}
		return saveData;
	}

	/// <summary>
	/// Acts only while FlagInactive is set. It clears that flag and FlagDiscovered together, then
	/// builds the objectives for CurrentActiveRank, so that rank must already index a valid slot.
	/// </summary>
	public void DiscoverGoal()
	{
		if ((CurrentGoalStatus & CareerGoalStatus.FlagInactive) != 0)
		{
			CurrentGoalStatus &= ~(CareerGoalStatus.FlagInactive | CareerGoalStatus.FlagDiscovered);
			InitObjectives(Definition.RankObjectiveDefinitions[(int)CurrentActiveRank - (int)CareerGoalRank.Bronze], CurrentActiveRank);
		}
	}

	/// <summary>
	/// The objective and completion type passed in are not read. The method returns on the first
	/// unfinished objective of the current rank, so it advances only once every objective there is
	/// complete.
	/// </summary>
	public void OnObjectiveComplete(Objective objective, ObjectiveCompletion completionType)
	{
		if (CurrentGoalStatus.Active())
		{
			var objectives = Objectives[(int)CurrentActiveRank - (int)CareerGoalRank.Bronze];
			foreach (var obj in objectives)
			{
				if (!obj.IsComplete())
					return;
			}
			// Moves from None to Bronze, otherwise to the next rank. With three slots and the last
			// rank current, the new index is 3, which is not below 3, so no rank is built; the
			// manager is still marked dirty.
			CareerGoalRank rank = CurrentActiveRank != CareerGoalRank.None ? CurrentActiveRank + 1 : CareerGoalRank.Bronze;
			if ((int)rank - (int)CareerGoalRank.Bronze < Objectives.Length)
			{
				SetActiveRank(rank);
				var newObjectives = Definition.RankObjectiveDefinitions[(int)rank - (int)CareerGoalRank.Bronze];
				InitObjectives(newObjectives, rank);
			}
			var careerGoalsManager = ServiceLocator.Get<CareerGoalsManager>();
			careerGoalsManager.SetCareerObjectivesDirty();
		}
	}

	/// <summary>
	/// Changes only the field; OnActiveGoalRankChanged is not raised here.
	/// </summary>
	private void SetActiveRank(CareerGoalRank rank)
	{
		if (rank != CurrentActiveRank)
		{
			CurrentActiveRank = rank;
		}
	}

	public void SetPinned(bool pinned)
	{
		if (Pinned != pinned)
		{
			Pinned = pinned;

			if (BadgeStatuses != null && BadgeStatuses.Length > 0)
			{
				foreach (var badgeStatus in BadgeStatuses)
				{
					badgeStatus.IsPinned = pinned;
				}
			}
		}

		// Pinning an unclaimed goal with no active rank sets its active rank to R1, and listeners are
		// notified even when the pinned state did not change.
		if (pinned && (CurrentGoalStatus & CareerGoalStatus.AllClaimedFlags) == 0 && CurrentActiveRank == CareerGoalRank.None)
		{
			SetActiveRank(CareerGoalRank.Bronze);
		}

		OnPinnedStateChanged?.Invoke();
	}

	/// <summary>
	/// Masks the status to the claimable flags, then tests bit 1 &lt;&lt; (r - 1) for r = 1, 2, 3…,
	/// that is bits 1, 2, 4. It returns the first rank whose bit is clear. Example: with bits 1 and
	/// 2 set, r = 3 tests bit 4, which is clear, so the result is (CareerGoalRank)4. If every bit
	/// is set, the result stays Bronze.
	/// </summary>
	public CareerGoalRank GetLowestGoalRankToClaim()
	{
		CareerGoalRank result = CareerGoalRank.Bronze;
		var status = CurrentGoalStatus & CareerGoalStatus.AllClaimableStatusFlags;
		for (int r = 1; r <= Objectives.Length; ++r)
		{
			var thisRank = (CareerGoalRank)(1 << r - 1);
			if ((status & (CareerGoalStatus)thisRank) == 0)
			{
				result = thisRank;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Stops at the first prerequisite whose goal is missing or whose CurrentActiveRank is below
	/// the required rank. When all prerequisites pass, the status is left unchanged, so skip flags
	/// set by an earlier call stay.
	/// </summary>
	public void CheckPrerequisites()
	{
		if (Definition.PrerequisiteGoals != null)
		{
			var goalsManager = ServiceLocator.Get<CareerGoalsManager>();
			foreach (var pair in Definition.PrerequisiteGoals)
			{
				var goal = goalsManager.CareerGoals.FirstOrDefault((g) => g.Definition == pair.Goal);
				if (goal == null || goal.CurrentActiveRank < pair.Rank)
				{
					// Prevent goal from being activated or discovered through checking objectives
					CurrentGoalStatus = (CurrentGoalStatus & ~CareerGoalStatus.FlagDiscovered) | CareerGoalStatus.FlagSkipActivation | CareerGoalStatus.FlagSkipDiscovery;
					return;
				}
			}
		}
	}

	/// <summary>
	/// Recurses downward while the previous rank's bit is clear, then sets bits on the way back up.
	/// Every missing rank from the lowest gap up to this one ends up marked complete.
	/// </summary>
	void OnRankComplete(CareerGoalRank rank)
	{
		// Check to see if rank has already been completed
		if ((CurrentGoalStatus & (CareerGoalStatus)((int)CareerGoalStatus.FlagSingleRankComplete << ((int)rank - 1))) == 0)
		{
			// If the previous rank is not complete then we need to mark it too
			if (rank > CareerGoalRank.Bronze && (CurrentGoalStatus & (CareerGoalStatus)((int)CareerGoalStatus.FlagSingleRankComplete << ((int)rank - 2))) == 0)
				OnRankComplete(rank - 1);

			CurrentGoalStatus |= (CareerGoalStatus)((int)CareerGoalStatus.FlagSingleRankComplete << ((int)rank - 1));
		}
	}

	bool CanSendInboxMessage()
	{
		return true;
	}

	/// <summary>
	/// Requires the rank's complete bit to be set and its claimed bit to be clear. It then sets the
	/// claimed bit, raises OnActiveGoalRankChanged before OnClaimedStateChanged, and marks the
	/// manager dirty. Otherwise it logs a warning with the definition as context.
	/// </summary>
	public void ClaimReward(CareerGoalRank rank)
	{
		if (IsComplete(rank) && !IsClaimed(rank))
		{
			CurrentGoalStatus |= (CareerGoalStatus)((int)CareerGoalStatus.FlagSingleRankClaimed << ((int)rank - 1));

			OnActiveGoalRankChanged?.Invoke();
			OnClaimedStateChanged?.Invoke();
			CareerGoalsManager careerGoalsManager = ServiceLocator.Get<CareerGoalsManager>();
			careerGoalsManager.SetCareerObjectivesDirty();
		}
		else
			Debug.LogWarning($"Attempted to claim reward for goal {Definition.name}[{ID}]'s rank {rank} which is either uncompleted or already claimed.", _prefab);
	}

	/// <summary>
	/// A window line of 0 is treated as the header row, which draws column titles. A goal still
	/// flagged inactive shows only its name at one-third alpha.
	/// </summary>
	public void DisplayDebugInfo(DebugWindowManager.DebugWindow window)
	{
		bool header = window.CurrentLine == 0;
		bool isDiscovered = (CurrentGoalStatus & CareerGoalStatus.FlagInactive) == 0;

		string nameString = Definition.name;
		if (header)
			window.Draw($"{nameString} ", !isDiscovered ? new Color(1.0f,1.0f,1.0f,0.33f) : Color.white);
		else
			window.Draw(new TooltipText($"{nameString}", Definition.name), !isDiscovered ? new Color(1.0f,1.0f,1.0f,0.33f) : Color.white);

		if (isDiscovered)
		{
			window.NextColumn(120, "Active Rank", header);
			window.Draw($"{CurrentActiveRank}");

			if (Definition != null)
			{
				window.NextColumn(200, "Description", header);
				window.Draw(new TooltipText($"{((Definition.Title != null && Definition.Title.GetLocalisedString() != null) ? Definition.Title : Definition.name)}", Definition.name));
			}
			else
			{
				window.NextColumn(400, "Description", header);
				window.Draw(new TooltipText(((Definition.Title != null && Definition.Title.GetLocalisedString() != null) ? Definition.Title : Definition.name), Definition.name));
			}

			window.NextColumn(50, "Pinned", header);
			window.Draw(Pinned.ToString());

			// One column per rank slot. The cell shows the first that applies of Claimed, Complete
			// and In Progress, otherwise "-". The header row always shows "-".
			for (int r = 1; r <= Objectives.Length; ++r)
			{
				string colName = MBTUtils.ConvertRankToString((CareerGoalRank)r);
				
				window.NextColumn(35, colName, header);
				if (!header && IsClaimed((CareerGoalRank)r))
					window.DrawTextInColumn($"Claimed", true, new Color(0.3f, 1.0f, 0.3f));
				else if (!header && IsComplete((CareerGoalRank)r))
					window.DrawTextInColumn($"Complete", true, Color.yellow);
				else if (!header && IsActive((CareerGoalRank)r))
					window.DrawTextInColumn("In Progress", true, Color.white);
				else
					window.DrawTextInColumn("-", true);
			}
			window.StepLayoutVertical();
		}
	}

	public int ID => Definition.ID;

	/// <summary>
	/// The asset logs point at: the goal's definition.
	/// </summary>
	public UnityEngine.Object _prefab => Definition;

	public bool IsStatic;

	/// <summary>
	/// Depends only on the status bits, not on whether any objectives exist.
	/// </summary>
	public bool IsActive() => CurrentGoalStatus.Active();

	/// <summary>
	/// A rank is active once its objectives have been built while the goal is active.
	/// </summary>
	public bool IsActive(CareerGoalRank rank) => IsActive() && Objectives[(int)rank - (int)CareerGoalRank.Bronze] != null;

	/// <summary>
	/// Example: for a rank whose value is 2, this tests FlagSingleRankComplete &lt;&lt; 1.
	/// </summary>
	public bool IsComplete(CareerGoalRank rank) => (CurrentGoalStatus & (CareerGoalStatus)((int)CareerGoalStatus.FlagSingleRankComplete << ((int)rank - 1))) != 0;

	public bool IsClaimed(CareerGoalRank rank) => (CurrentGoalStatus & (CareerGoalStatus)((int)CareerGoalStatus.FlagSingleRankClaimed << ((int)rank - 1))) != 0;

	public CareerGoalRank GetActiveRank() => CurrentActiveRank;
}

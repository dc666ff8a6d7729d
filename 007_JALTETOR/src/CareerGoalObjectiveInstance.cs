/*
 * Objective that belongs to a career goal at a given rank. CareerGoalsManager reads its Pinned
 * flag, and the goal advances ranks using IsComplete.
 */
using BELLENO.Core.Utils;
using UnityEngine.Assertions;
using static JALTETOR.Save.CareerGoalsSaveData;

namespace JALTETOR;

using UnityEngine;

public class CareerGoalObjectiveInstance : Objective
{
	public CareerGoalInstance GoalInstance { get; private set; }
	public CareerGoalRank GoalRank { get; set; }
	/// <summary>
	/// InitObjectivesForGoal adds this objective to the manager's pinned list only while this is
	/// true.
	/// </summary>
	public bool Pinned { get; set; }

	// ReSharper disable once NotAccessedField.Local - Stored only to prevent it from being garbage collected very soon after construction
	private ObjectiveEvents.Progressed _progressedEvent;

	private bool _debugFocus;

	private readonly CareerGoalObjectiveDefinition _definition;

	/// <summary>
	/// Always false for this objective type.
	/// </summary>
	public override bool HasVisibleSubGoals => false;

	/// <summary>
	/// Counts as complete only when the base Status is exactly Completed.
	/// </summary>
	public bool IsComplete() => Status == ObjectiveStatus.Completed;

	protected override void Complete(ObjectiveCompletion completionType) { }

	public void SetVisibility(bool isVisible)
	{
	}

	public override void OnProgress()
	{
	}

	public void RestoreFromSave(in ObjectiveData saveData)
	{
	}

	public void Save(out ObjectiveData result)
	{
		result = default(ObjectiveData);
	}

	public override void DisplayDebugLink(DebugWindowManager.DebugWindow window, string prefix = "", string suffix = "")
	{
	}
}

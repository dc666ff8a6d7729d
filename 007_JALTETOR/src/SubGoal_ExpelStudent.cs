/*
 * Counts student expulsions toward a target, keeps the count in CurrentAmount, saves it as
 * CurrentCount and shows it as a count over Target with a progress bar.
 */
using UnityEngine;

namespace JALTETOR;

public class SubGoal_ExpelStudent : SubGoal<SubGoal_ExpelStudentDefinition, SubGoal_ExpelStudentSaveData>
{
    public SubGoal_ExpelStudent(SubGoal_ExpelStudentDefinition definition) : base(definition)
    {
    }

    protected override string ProgressMessageImpl => Goal_ExpelStudentDefinition.SubGoalDescription_ExpelStudent.GetLocalisedString();
    protected override ISubGoalSaveData SaveInternal() => new SubGoal_ExpelStudentSaveData()
    {
        CurrentCount = CurrentAmount.Value
    };

    protected override void RestoreFromSaveInternal(SubGoal_ExpelStudentSaveData data)
    {
        CurrentAmount.Value = data.CurrentCount;
    }

    /// <summary>
    /// The division is not clamped, but counts built by OnStudentExpelled never pass Target, so for
    /// them this stays at most 1.
    /// </summary>
    public override float CurrentProgress => (float)CurrentAmount.Value / Target;
    public override bool ShowProgressBar => true;
    protected override string MessageImpl => $"{Goal_ExpelStudentDefinition.SubGoalDescription_ExpelStudent.GetLocalisedString()} ({CurrentAmount.Value}/{Target})";
    protected override void OnActivate()
    {
    }

    protected override void OnOwnerAttached()
    {
    }

    protected override void OnOwnerDetached()
    {
    }

    protected override void OnUpdate()
    {
    }

    private void OnStudentExpelled(CharacterEvents.Student.Expelled e)
    {
        // Each expulsion adds exactly 1 whatever the event holds, and the clamp holds the count at
        // Target once it is reached, so 5 of 5 stays 5.
        CurrentAmount.Value = Mathf.Clamp(CurrentAmount.Value + 1, 0, Target);
    }
}

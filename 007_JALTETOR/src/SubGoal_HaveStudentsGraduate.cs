namespace JALTETOR;

/// <summary>
/// Counts progress toward the definition's target; the count is kept in the save.
/// </summary>
public class SubGoal_HaveStudentsGraduate : SubGoal<SubGoal_HaveStudentsGraduateDefinition, SubGoal_HaveStudentsGraduateSaveData>
{
    public SubGoal_HaveStudentsGraduate(SubGoal_HaveStudentsGraduateDefinition definition) : base(definition)
    {
        // Read once at construction. Later changes to the definition are not picked up.
        Target = definition.Target;
    }

    /// <summary>
    /// Zero when Target is zero or less. 5 of 10 gives 0.5. Not clamped above 1.
    /// </summary>
    public override float CurrentProgress => Target > 0 ? (float)CurrentAmount.Value / Target : 0f;
    public override bool ShowProgressBar => Target > 1;
    protected override string MessageImpl => Definition.Description?.GetLocalisedString();
    protected override string ProgressMessageImpl => $"{CurrentAmount.Value}/{Target}";

    /// <summary>
    /// The count is stored as NumberOfStudents and read back from the same field.
    /// </summary>
    protected override ISubGoalSaveData SaveInternal() => new SubGoal_HaveStudentsGraduateSaveData { NumberOfStudents = CurrentAmount.Value };

    protected override void RestoreFromSaveInternal(SubGoal_HaveStudentsGraduateSaveData data)
    {
        CurrentAmount.Value = data.NumberOfStudents;
    }

    protected override void OnActivate()
    {
    }

    protected override void OnUpdate()
    {
    }

    protected override void OnOwnerAttached()
    {
    }

    protected override void OnOwnerDetached()
    {
    }
}

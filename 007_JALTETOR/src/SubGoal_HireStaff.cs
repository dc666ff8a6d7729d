namespace JALTETOR;

/// <summary>
/// Counts progress toward the definition's target; the count is kept in the save.
/// </summary>
public class SubGoal_HireStaff : SubGoal<SubGoal_HireStaffDefinition, SubGoal_HireStaffSaveData>
{
    public SubGoal_HireStaff(SubGoal_HireStaffDefinition definition) : base(definition)
    {
        // Read once at construction. Later changes to the definition are not picked up.
        Target = definition.RequiredCount;
    }

    /// <summary>
    /// Zero when Target is zero or less. 1 of 2 gives 0.5. Not clamped above 1.
    /// </summary>
    public override float CurrentProgress => Target > 0 ? (float)CurrentAmount.Value / Target : 0f;
    /// <summary>
    /// A single-step goal (Target 1) shows no bar, only the count text.
    /// </summary>
    public override bool ShowProgressBar => Target > 1;
    protected override string MessageImpl => Definition.Description?.GetLocalisedString();
    protected override string ProgressMessageImpl => $"{CurrentAmount.Value}/{Target}";

    protected override ISubGoalSaveData SaveInternal() => new SubGoal_HireStaffSaveData { CurrentCount = CurrentAmount.Value };

    protected override void RestoreFromSaveInternal(SubGoal_HireStaffSaveData data)
    {
        CurrentAmount.Value = data.CurrentCount;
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

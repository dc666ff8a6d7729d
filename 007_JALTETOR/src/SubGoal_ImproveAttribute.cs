namespace JALTETOR;

/// <summary>
/// Counts progress toward the definition's target; the count is kept in the save.
/// </summary>
public class SubGoal_ImproveAttribute : SubGoal<SubGoal_ImproveAttributeDefinition, SubGoal_ImproveAttributeSaveData>
{
    public SubGoal_ImproveAttribute(SubGoal_ImproveAttributeDefinition definition) : base(definition)
    {
        // The explicit cast drops any fractional part, so 2.9 becomes 2.
        Target = (int)definition.TargetPoints;
    }

    /// <summary>
    /// Zero when Target is zero or less. 3 of 6 gives 0.5. Not clamped above 1.
    /// </summary>
    public override float CurrentProgress => Target > 0 ? (float)CurrentAmount.Value / Target : 0f;
    public override bool ShowProgressBar => Target > 1;
    protected override string MessageImpl => Definition.Description?.GetLocalisedString();
    protected override string ProgressMessageImpl => $"{CurrentAmount.Value}/{Target}";

    protected override ISubGoalSaveData SaveInternal() => new SubGoal_ImproveAttributeSaveData { CurrentPoints = CurrentAmount.Value };

    protected override void RestoreFromSaveInternal(SubGoal_ImproveAttributeSaveData data)
    {
        // The explicit cast drops any fractional part of the saved points.
        CurrentAmount.Value = (int)data.CurrentPoints;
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

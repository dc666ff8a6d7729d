namespace JALTETOR;

/// <summary>
/// Counts progress toward the definition's target; the count is kept in the save.
/// </summary>
public class SubGoal_DiscoverDigSitemItems : SubGoal<SubGoal_DiscoverDigSitemItemsDefinition, SubGoal_DiscoverDigSitemItemsSaveData>
{
    public SubGoal_DiscoverDigSitemItems(SubGoal_DiscoverDigSitemItemsDefinition definition) : base(definition)
    {
        // Read once at construction. Later changes to the definition are not picked up.
        Target = definition.TargetCount;
    }

    /// <summary>
    /// Zero when Target is zero or less, which avoids dividing by zero. 3 of 4 gives 0.75. Not
    /// clamped, so 5 of 4 gives 1.25.
    /// </summary>
    public override float CurrentProgress => Target > 0 ? (float)CurrentAmount.Value / Target : 0f;
    /// <summary>
    /// A single-step goal (Target 1) shows no bar, only the count text.
    /// </summary>
    public override bool ShowProgressBar => Target > 1;
    protected override string MessageImpl => Definition.Description?.GetLocalisedString();
    /// <summary>
    /// For example, 3 of 4 reads "3/4".
    /// </summary>
    protected override string ProgressMessageImpl => $"{CurrentAmount.Value}/{Target}";

    protected override ISubGoalSaveData SaveInternal() => new SubGoal_DiscoverDigSitemItemsSaveData { CurrentCount = CurrentAmount.Value };

    protected override void RestoreFromSaveInternal(SubGoal_DiscoverDigSitemItemsSaveData data)
    {
        // Text is refreshed by RestoreFromSave after this returns.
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

namespace JALTETOR;

/// <summary>
/// Counts progress toward the definition's target; the count is kept in the save.
/// </summary>
public class SubGoal_Dummy : SubGoal<SubGoal_DummyDefinition, EmptySubGoalSaveData>
{
    public SubGoal_Dummy(SubGoal_DummyDefinition definition) : base(definition)
    {
        // Fixed at 1, so no progress bar shows and progress reads 0 or 1.
        Target = 1;
    }

    public override float CurrentProgress => Target > 0 ? (float)CurrentAmount.Value / Target : 0f;
    public override bool ShowProgressBar => Target > 1;
    protected override string MessageImpl => Definition.Description?.GetLocalisedString();
    protected override string ProgressMessageImpl => $"{CurrentAmount.Value}/{Target}";

    /// <summary>
    /// Nothing is saved. Null data on restore is ignored, leaving CurrentAmount unchanged.
    /// </summary>
    protected override ISubGoalSaveData SaveInternal() => null;

    protected override void RestoreFromSaveInternal(EmptySubGoalSaveData data)
    {
        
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

namespace JALTETOR;

/// <summary>
/// Counts progress toward the definition's target; the count is kept in the save.
/// </summary>
public class SubGoal_GetClubsToLevel : SubGoal<SubGoal_GetClubsToLevelDefinition, SubGoal_GetClubsToLevelSaveData>
{
    public SubGoal_GetClubsToLevel(SubGoal_GetClubsToLevelDefinition definition) : base(definition)
    {
        // Read once at construction. Later changes to the definition are not picked up.
        Target = definition.Target;
    }

    /// <summary>
    /// Zero when Target is zero or less. 1 of 4 gives 0.25. Not clamped above 1.
    /// </summary>
    public override float CurrentProgress => Target > 0 ? (float)CurrentAmount.Value / Target : 0f;
    public override bool ShowProgressBar => Target > 1;
    protected override string MessageImpl => Definition.Description?.GetLocalisedString();
    protected override string ProgressMessageImpl => $"{CurrentAmount.Value}/{Target}";

    /// <summary>
    /// The count is stored as NumberOfClubs and read back from the same field.
    /// </summary>
    protected override ISubGoalSaveData SaveInternal() => new SubGoal_GetClubsToLevelSaveData { NumberOfClubs = CurrentAmount.Value };

    protected override void RestoreFromSaveInternal(SubGoal_GetClubsToLevelSaveData data)
    {
        CurrentAmount.Value = data.NumberOfClubs;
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

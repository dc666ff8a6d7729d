namespace JALTETOR;

public class SubGoal_TimeInDays : SubGoal<SubGoal_TimeInDaysDefinition, SubGoal_TimeInDaysSaveData>
{
    public SubGoal_TimeInDays(SubGoal_TimeInDaysDefinition definition) : base(definition)
    {
        // Read once at construction. Later changes to the definition are not picked up.
        Target = definition.NumberOfDays;
    }

    public override float CurrentProgress => Target > 0 ? (float)CurrentAmount.Value / Target : 0f;
    /// <summary>
    /// Always shown, even for a one-day target, unlike the goals that hide it at Target 1.
    /// </summary>
    public override bool ShowProgressBar => true;
    protected override string MessageImpl => Definition.Description?.GetLocalisedString();
    protected override string ProgressMessageImpl => $"{CurrentAmount.Value}/{Target}";

    /// <summary>
    /// Saves a fresh record with nothing set from this goal, and restoring leaves CurrentAmount
    /// unchanged.
    /// </summary>
    protected override ISubGoalSaveData SaveInternal() => new SubGoal_TimeInDaysSaveData();
    protected override void RestoreFromSaveInternal(SubGoal_TimeInDaysSaveData data) { }
    protected override void OnActivate() { }
    protected override void OnUpdate() { }
    protected override void OnOwnerAttached() { }
    protected override void OnOwnerDetached() { }
}

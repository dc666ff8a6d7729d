
/*
 * Counts Kudosh earned toward a target on the host, stores the total in CurrentAmount, saves it as
 * AmountEarned and shows it as a count over Target with a progress bar.
 */
namespace JALTETOR;

public class SubGoal_EarnKudosh : SubGoal<SubGoal_EarnKudoshDefinition, SubGoal_EarnKudoshSaveData>
{
    public SubGoal_EarnKudosh(SubGoal_EarnKudoshDefinition definition) : base(definition)
    {
    }

    protected override string ProgressMessageImpl => Goal_EarnKudoshDefinition.SubGoalDescription_EarnKudosh.GetLocalisedString();
    protected override ISubGoalSaveData SaveInternal() => new SubGoal_EarnKudoshSaveData()
    {
        AmountEarned = CurrentAmount.Value
    };

    protected override void RestoreFromSaveInternal(SubGoal_EarnKudoshSaveData data)
    {
        CurrentAmount.Value = data.AmountEarned;
    }

    /// <summary>
    /// No clamp is applied, so 150 earned against a target of 100 reports 1.5.
    /// </summary>
    public override float CurrentProgress => (float)CurrentAmount.Value / Target;
    public override bool ShowProgressBar => true;
    protected override string MessageImpl => $"{Goal_EarnKudoshDefinition.SubGoalDescription_EarnKudosh.GetLocalisedString()} ({CurrentAmount.Value}/{Target})";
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

    private void OnKudoshAwarded(int amount)
    {
        // Only the host adds to the total, and the amount is added with no bound, so a negative
        // amount lowers it.
        if (IsHost)
            CurrentAmount.Value = CurrentAmount.Value + amount;
    }
}


/*
 * Marks a single end-of-year ceremony as done, using CurrentAmount as a flag where 0 means pending
 * and 1 means completed. OnNewYearEnd sets the flag. Save data stores it as a bool, which restore
 * turns back into 1 or 0.
 */
namespace JALTETOR;

public class SubGoal_EndOfYearCeremony : SubGoal<SubGoal_EndOfYearCeremonyDefinition, SubGoal_EndOfYearCeremonySaveData>
{
    public SubGoal_EndOfYearCeremony(SubGoal_EndOfYearCeremonyDefinition definition) : base(definition)
    {
    }

    public override bool ShowProgressBar => false;
    protected override string MessageImpl => Goal_EndOfYearCeremonyDefinition.SubGoalDescription_EndOfYearCeremony.GetLocalisedString();
    protected override string ProgressMessageImpl => Goal_EndOfYearCeremonyDefinition.SubGoalDescription_EndOfYearCeremony.GetLocalisedString();

    /// <summary>
    /// The flag itself is returned as progress, so progress is either 0 or 1.
    /// </summary>
    public override float CurrentProgress => CurrentAmount.Value; // 1 = done.
    /// <summary>
    /// Any value other than 1 saves as not completed.
    /// </summary>
    protected override ISubGoalSaveData SaveInternal() => new SubGoal_EndOfYearCeremonySaveData
    {
        CeremonyCompleted = CurrentAmount.Value == 1
    };

    protected override void RestoreFromSaveInternal(SubGoal_EndOfYearCeremonySaveData data)
    {
        CurrentAmount.Value = data.CeremonyCompleted ? 1 : 0;
    }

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

    private void OnNewYearEnd(CampusEvents.EndOfYearCeremonyCompleted e)
    {
        // Only ceremonies flagged as a new year complete the goal, and nothing in this class sets
        // the flag back to 0.
        if (e.IsNewYear)
            CurrentAmount.Value = 1;
    }
}

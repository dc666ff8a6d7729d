/*
 * Counts character XP toward a target, keeps the total in CurrentAmount, saves it in the save
 * data's CurrentAmount and shows it as a count over Target with a progress bar.
 */
using UnityEngine;

namespace JALTETOR;

public class SubGoal_EarnXP : SubGoal<SubGoal_EarnXPDefinition, SubGoal_EarnXPSaveData>
{
    public SubGoal_EarnXP(SubGoal_EarnXPDefinition definition) : base(definition)
    {
    }

    protected override string ProgressMessageImpl => Goal_EarnXpDefinition.SubGoalDescription_EarnXP.GetLocalisedString();
    protected override ISubGoalSaveData SaveInternal() => new SubGoal_EarnXPSaveData()
    {
        CurrentAmount = CurrentAmount.Value
    };

    protected override void RestoreFromSaveInternal(SubGoal_EarnXPSaveData data)
    {
        CurrentAmount.Value = (int)data.CurrentAmount;
    }

    public override float CurrentProgress => (float)CurrentAmount.Value / Target;
    public override bool ShowProgressBar => true;
    protected override string MessageImpl => $"{Goal_EarnXpDefinition.SubGoalDescription_EarnXP.GetLocalisedString()} ({CurrentAmount.Value}/{Target})";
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

    private void OnCharacterEarnedXP(CharacterEvents.Character.EarnedXP e)
    {
        // When IncludeTallyOfferings is set, only XP whose Source is Offering counts; when it is
        // clear, XP from every source counts.
        if(Definition.IncludeTallyOfferings && e.Source != Value.Offering) return;
        
        // The total is held between 0 and Target, so 480 plus 50 with Target 500 stores 500.
        CurrentAmount.Value = (int)Mathf.Clamp(CurrentAmount.Value + e.Amount, 0, Target);
    }
}

/*
 * Tracks how much XP one target club earns toward a goal, keeping the running total in
 * CurrentAmount. OnClubEarnXP adds filtered awards capped at Target. The save and restore
 * overrides move that total in and out of save data, and the progress and message properties read
 * it for display.
 */
using UnityEngine;

namespace JALTETOR;

public class SubGoal_EarnClubXP : SubGoal<SubGoal_EarnClubXPDefinition, SubGoal_EarnClubXPSaveData>
{
    public SubGoal_EarnClubXP(SubGoal_EarnClubXPDefinition definition) : base(definition)
    {
    }

    protected override string ProgressMessageImpl => Goal_EarnClubXpDefinition.SubGoalDescription_EarnClubXP.GetLocalisedString();
    protected override ISubGoalSaveData SaveInternal() => new SubGoal_EarnClubXPSaveData
    {
        CurrentXP = CurrentAmount.Value
    };

    protected override void RestoreFromSaveInternal(SubGoal_EarnClubXPSaveData data)
    {
        // The cast narrows the saved value to int, and no clamp is applied here.
        CurrentAmount.Value = (int)data.CurrentXP;
    }

    /// <summary>
    /// Clamp01 keeps the bar between 0 and 1, so 45 of 100 gives 0.45.
    /// </summary>
    public override float CurrentProgress => Mathf.Clamp01((float)CurrentAmount.Value / Target);
    public override bool ShowProgressBar => true;
    protected override string MessageImpl => $"{Goal_EarnClubXpDefinition.SubGoalDescription_EarnClubXP.GetLocalisedString()} ({CurrentAmount.Value}/{Target})";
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

    private void OnClubEarnXP(CharacterEvents.Student.ClubEarnXP e)
    {
        // Count only XP for the target club, on the host, and not awarded by this goal itself.
        if (e.ClubID == Definition.TargetClubId && IsHost && e.Source != ID)
        {
            // The sum is held between 0 and Target: with 90 stored, an award of 25 and Target 100,
            // the 115 becomes 100.
            CurrentAmount.Value = (int)Mathf.Clamp(CurrentAmount.Value + e.Amount, 0, Target);
        }
    }
}

/*
 * Sums money earned from many income sources toward a target. Each income handler narrows its long
 * amount to int and passes it to AddAmount, which keeps the running total in CurrentAmount between
 * 0 and Target. Item sales take the same path after a seller check. The total is saved as
 * AmountEarned, restored unchanged and shown as a count over Target.
 */
using JALTETOR.BuildEvents.Build;
using UnityEngine;

namespace JALTETOR;

public class SubGoal_EarnMoney : SubGoal<SubGoal_EarnMoneyDefinition, SubGoal_EarnMoneySaveData>
{
    public SubGoal_EarnMoney(SubGoal_EarnMoneyDefinition definition) : base(definition)
    {
    }

    protected override string ProgressMessageImpl => Goal_EarnMoneyDefinition.SubGoalDescription_EarnMoney.GetLocalisedString();
    protected override ISubGoalSaveData SaveInternal() => new SubGoal_EarnMoneySaveData()
    {
        AmountEarned = CurrentAmount.Value
    };

    protected override void RestoreFromSaveInternal(SubGoal_EarnMoneySaveData data)
    {
        CurrentAmount.Value = data.AmountEarned;
    }

    /// <summary>
    /// AddAmount caps the total at Target, so for totals built by the handlers this ratio stays
    /// within 0 to 1; a restored value is not capped.
    /// </summary>
    public override float CurrentProgress => (float)CurrentAmount.Value / Target;
    public override bool ShowProgressBar => true;
    protected override string MessageImpl => $"{Goal_EarnMoneyDefinition.SubGoalDescription_EarnMoney.GetLocalisedString()} ({CurrentAmount.Value}/{Target})";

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

    private void AddAmount(int amount)
    {
        // Clamping bounds the total: 950 plus 200 with Target 1000 stores 1000, and 30 plus -50
        // stores 0.
        CurrentAmount.Value = Mathf.Clamp(CurrentAmount.Value + amount, 0, Target);
    }
    
    private void OnRentPaid(long amount) => AddAmount((int)amount);
    
    private void OnBungleBonus(long amount) => AddAmount((int)amount);
    
    private void OnBudgetRefund(long amount) => AddAmount((int)amount);
    
    private void OnTuitionFeesPaid(long amount) => AddAmount((int)amount);
    
    private void OnEarnFromAmenities(long amount) => AddAmount((int)amount);
    
    private void OnEarnFromXPBonus(long amount) => AddAmount((int)amount);
    
    private void OnEarnFromResearch(long amount) => AddAmount((int)amount);
    
    private void OnEarnFromGrades(long amount) => AddAmount((int)amount);
    
    private void OnEarnFromPatientTreatment(long amount) => AddAmount((int)amount);
    
    private void OnEarnFromObjectives(long amount) => AddAmount((int)amount);
    
    private void OnGameItemSell(BuildEvents.Build.GameItem.Sell e)
    {
        // Sales whose Seller is 255 are not counted.
        if(e.Seller != 255) AddAmount((int)e.Price);
    }
}

namespace JALTETOR
{
    /// <summary>
    /// What kind of item a game item definition is (see GameItemDefinition.ItemType).
    /// </summary>
    public enum GameItemType
    {
        Default,
        DynamicElement,
        PerkPetPush,
        PerkPetIgnore,
        PerkPetReduceChargeBar,
        PerkPetAllowReviveTeam,
        PerkPetReviveUsesChargeBar,
        PerkPetAddSlowMo,
        PerkPetSecondDash,
        PerkPetDangerFeedback,
        PerkPetReducedReviveTime,
        PerkPetReviveConsecutive,
        PerkPetReduceDodgeCD,
    }
}

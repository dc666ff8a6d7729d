namespace JALTETOR
{
    /// <summary>
    /// Runs the research projects of the level.
    /// </summary>
    public class ResearchManager
    {
        /// <summary>
        /// The room where research is running; null when none is.
        /// </summary>
        public RoomInstance researchRoomInstance;

        public bool ResearchCompleted { get; private set; }

        /// <summary>
        /// The perk a commercial project pays out, with the changes it makes.
        /// </summary>
        public PerkDefinition MoneyRewardPerkDefinition;

        public System.Collections.Generic.List<PerkModifier> MoneyRewardPerkChanges = new System.Collections.Generic.List<PerkModifier>();

        /// <summary>
        /// The unlockable perks that research has not unlocked yet.
        /// </summary>
        public System.Collections.Generic.List<PerkDataBlock> LockedUnlockableRewards = new System.Collections.Generic.List<PerkDataBlock>();

        public void ResetResearchCompleted()
        {
            ResearchCompleted = false;
        }
    }
}

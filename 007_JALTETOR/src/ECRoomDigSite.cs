using Unity.Entities;

namespace JALTETOR
{
    public struct ECRoomDigSite : IComponentData
    {
        /// <summary>
        /// The order of the values matters because the stored int values depend on it. Inserting a
        /// value in the middle would shift every later one.
        /// </summary>
        public enum DigSiteState
        {
            InitPending = 0,
            ResetOverTimePending,
            ResettingOverTimeInit,
            ResettingOverTime,
            ResetPending,
            Reset,
            GenerateItemCreationDataInit,
            GenerateItemCreationData,
            CreatingItems,
            FloorIncrementCheck,
            FloorIncrementPending,
            InitRefillPostAllRevealed,
            WaitingRefillPostAllRevealed,
            WaitingRefillLessonEnd,
            WaitingRefillPostLessonEnd,
            Idle
        }

        public int RoomDigSiteDefinitionID;
        public DigSiteState State;

        // Records the year, and year fraction in seconds of the last check of the lesson state. 
        // An overarching game system handles incrementing the eternity time such that the year fraction is within one year
        public int LastCheckYear;
        public int LastCheckYearSecs;
        public float AccumulatedLearningAmount;

        public float TargetDepth; // The Depth which the dig site is currently attempting to reach 
        public float FloorIncrementAmountPending; // The amount to increment the floor height by, if an increment is pending
        public float LastHeightChangeAmount; // The amount the height previously changed by
        public float ResetStartDepth; // Depth of the mesh after the reset start
        public float ResetDuration; // The amount of time the reset should last
        public float ResetTimer; // The amount of time that has elapsed from the reset being started

        public bool StartFloorEffectPending; // set when the floor effect is required and text hints have to be reloaded, but I  state not yet finished resetting
        public bool ResetUsingLastSettings; // set when SetResetPending is used so the next reset will use the last settings used
        public bool FloorEffectActive;

        public float FloorEffectTimer; // The time the floor effect wave has been play for
        public float FloorEffectDuration; // The duration the floor effect wave will play for
        public float FloorEffectAmplitudeFactor; // The amplitude factor of the digsite shockwave effect
        public float FloorEffectHeightOffset; // The height offset of the digsite shockwave effect
        public float FloorEffectJiggleTimer;

        // Generation Data 
        public float ItemCreationTimer; // The amount of time that has elapsed from the item creation diggings began

        // Refill timer
        public float StateTimerStartDays; // the world time of when the current state was entered should be subtracted from world time to find "time in state"

        public void OnRestoreFromSave(bool bItemGenerationPending, float floorHeight, float accumulatedLearningAmount)
        {
        }

        public bool ShouldSaveGeneratedItems()
        {
            // Generated items are saved only in settled or item-producing states, and never while
            // a reset is in progress.
            return State == DigSiteState.Idle || State == DigSiteState.FloorIncrementCheck || State == DigSiteState.CreatingItems;
        }

        public bool IsCurrentlyResettingOrGeneratingItems()
        {
            // ResetPending counts here, so SetResetPendingSafe makes this check true straight
            // away.
            return State == DigSiteState.ResettingOverTimeInit || State == DigSiteState.ResettingOverTime ||
                   State == DigSiteState.ResetPending ||         State == DigSiteState.CreatingItems;
        }
        
        public bool IsCurrentlyInRefillPendingState()
        {
            // The four refill states are exactly InitRefillPostAllRevealed through
            // WaitingRefillPostLessonEnd, so a new refill state must also be added here.
            return State == DigSiteState.InitRefillPostAllRevealed ||
                   State == DigSiteState.WaitingRefillPostAllRevealed ||
                   State == DigSiteState.WaitingRefillLessonEnd ||
                   State == DigSiteState.WaitingRefillPostLessonEnd;
        }

        /// <summary>
        /// The reset is requested only from Idle, so a reset, generation or refill in progress is
        /// not interrupted.
        /// </summary>
        public void SetResetPendingSafe(bool bUseLastSettings = false)
        {
            if (State == DigSiteState.Idle)
                SetResetPending(bUseLastSettings);
        }

        /// <summary>
        /// Overwrites any current state without checking it. Use SetResetPendingSafe when
        /// interruption is not wanted.
        /// </summary>
        public void SetResetPending(bool bUseLastSettings = false)
        {
            State = DigSiteState.ResetPending;
            ResetUsingLastSettings = bUseLastSettings;
        }

        public void SetStartFloorEffectPending()
        {
            // The effect is turned off first, so starting it again begins a fresh wave, not one
            // that is still running.
            FloorEffectActive = false;
            StartFloorEffectPending = true;
        }

        public void ResetData(float targetFloorHeight = 0.0f)
        {
            // reset stuff we want to
            ItemCreationTimer = 0.0f;

            // set depth data for begin reset, depth data resets at the end
            TargetDepth = targetFloorHeight; // Setting it to zero to tell it that it should reset, Cleared to default in end reset
            // The negative of the target records the height change of the reset. For example, a
            // target of 2 gives -2.
            LastHeightChangeAmount = -targetFloorHeight;
            ResetStartDepth = 0.0f;
        }
    }
}

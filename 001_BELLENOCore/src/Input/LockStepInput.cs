namespace BELLENO.Core.Input
{
    /// <summary>
    /// Input read in step with the fixed update: each fixed step schedules one more input update.
    /// </summary>
    public static class LockStepInput
    {
        public static int ScheduledUpdates { get; private set; }

        public static void ScheduleNextUpdate()
        {
            ScheduledUpdates++;
        }
    }
}

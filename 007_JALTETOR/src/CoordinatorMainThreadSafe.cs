using Unity.Jobs;

namespace JALTETOR
{
    /// <summary>
    /// Schedules coordinator jobs from the main thread.
    /// </summary>
    public static class CoordinatorMainThreadSafe
    {
        public static JobHandle ScheduleParallelHJ(JobHandle dependsOn, RF job, ERunInOrder order)
        {
            return order == ERunInOrder.NoDependency ? default : dependsOn;
        }
    }
}

// Stand-in for Unity.Jobs' JobHandle (jobs here run at once), not the real one: only the members this project calls.
namespace Unity.Jobs
{
    /// <summary>Jobs run on the calling thread when scheduled, so every handle is already complete.</summary>
    public struct JobHandle
    {
        public bool IsCompleted => true;

        public void Complete()
        {
        }

        public static JobHandle CombineDependencies(JobHandle job0, JobHandle job1) => default;

        public static JobHandle CombineDependencies(JobHandle job0, JobHandle job1, JobHandle job2) => default;

    }
}

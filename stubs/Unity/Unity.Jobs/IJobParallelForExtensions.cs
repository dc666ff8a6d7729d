// Stand-in for Unity.Jobs' IJobParallelForExtensions (runs the job at once), not the real one: only the members this project calls.
namespace Unity.Jobs
{
    public static class IJobParallelForExtensions
    {
        public static JobHandle Schedule<T>(this T jobData, int arrayLength, int innerloopBatchCount, JobHandle dependsOn = default) where T : struct, IJobParallelFor
        {
            Run(jobData, arrayLength);
            return default;
        }

        public static void Run<T>(this T jobData, int arrayLength) where T : struct, IJobParallelFor
        {
            for (int i = 0; i < arrayLength; i++)
                jobData.Execute(i);
        }
    }
}

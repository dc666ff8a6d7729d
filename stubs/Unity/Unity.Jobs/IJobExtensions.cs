// Stand-in for Unity.Jobs' IJobExtensions (runs the job at once), not the real one: only the members this project calls.
namespace Unity.Jobs
{
    public static class IJobExtensions
    {
        public static JobHandle Schedule<T>(this T jobData, JobHandle dependsOn = default) where T : struct, IJob
        {
            jobData.Execute();
            return default;
        }

        public static void Run<T>(this T jobData) where T : struct, IJob => jobData.Execute();
    }
}

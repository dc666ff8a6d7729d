// Stand-in for Unity.Entities' JobChunkExtensions (runs the job at once), not the real one: only the members this project calls.
using Unity.Jobs;

namespace Unity.Entities
{
    /// <summary>Runs an IJobChunk over the query's chunks on the calling thread.</summary>
    public static class JobChunkExtensions
    {
        public static void Run<T>(this T jobData, EntityQuery query) where T : struct, IJobChunk
        {
            int firstEntityIndex = 0;
            var chunks = query.CreateChunks();
            for (int chunkIndex = 0; chunkIndex < chunks.Count; chunkIndex++)
            {
                var chunk = chunks[chunkIndex];
                jobData.Execute(chunk, chunkIndex, firstEntityIndex);
                chunk.WriteBack();
                firstEntityIndex += chunk.Count;
            }
        }

        public static JobHandle Schedule<T>(this T jobData, EntityQuery query, JobHandle dependsOn = default) where T : struct, IJobChunk
        {
            Run(jobData, query);
            return default;
        }

        public static JobHandle ScheduleParallel<T>(this T jobData, EntityQuery query, JobHandle dependsOn = default) where T : struct, IJobChunk
        {
            Run(jobData, query);
            return default;
        }

        public static JobHandle ScheduleSingle<T>(this T jobData, EntityQuery query, JobHandle dependsOn = default) where T : struct, IJobChunk
        {
            Run(jobData, query);
            return default;
        }
    }
}

using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Runs the staff of storage zones.
    /// </summary>
    public class StaffStorageSystem
    {
        /// <summary> The query for the zone's staff of the job type doing the storage job. </summary>
        public StaffStorageQuery GetCurrentQuery(Entity zone, StaffJobType jobType, StaffStorageQuery.Job job) =>
            new StaffStorageQuery { Zone = zone, JobType = jobType, StorageJob = job };
    }
}

using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Which staff of a storage zone to look through: the zone, the job type and the storage job.
    /// </summary>
    public class StaffStorageQuery
    {
        public enum Job
        {
            None
        }

        public Entity Zone;

        public StaffJobType JobType;

        public Job StorageJob;
    }
}

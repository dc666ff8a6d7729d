using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The set-up of the world widget that assigns a staff member to a zone.
    /// </summary>
    public struct StaffZoneConfig
    {
        public Entity StaffEntity;

        public Entity ZoneEntity;
    }
}

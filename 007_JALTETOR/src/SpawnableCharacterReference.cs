using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// What a character to spawn is to be: its staff definition, rank, qualifications, position
    /// and room. The Set*Spawn* calls mark which of the desired values apply.
    /// </summary>
    public class SpawnableCharacterReference
    {
        public int DesiredRank { get; private set; }
        /// <summary>
        /// Only ever switched on. No call here clears it.
        /// </summary>
        public bool SpawnRank { get; private set; }
        public System.Collections.Generic.Dictionary<QualificationDefinition, int> DesiredQualifications { get; } = new System.Collections.Generic.Dictionary<QualificationDefinition, int>();
        /// <summary>
        /// Only ever switched on. No call here clears it.
        /// </summary>
        public bool SpawnQualifications { get; private set; }
        /// <summary>
        /// Null until SetDesiredStaffDefinition is called.
        /// </summary>
        public StaffDefinition DesiredStaffDefinition { get; private set; }
        public bool SpawnFanStatus { get; private set; }
        /// <summary>
        /// The zero vector until set.
        /// </summary>
        public Vector3 SpawnPosition { get; private set; }
        /// <summary>
        /// Null until SetDesiredRoomInstance is called.
        /// </summary>
        public RoomInstance DesiredRoomInstance { get; private set; }

        public void SetDesiredRank(int rank) => DesiredRank = rank;
        public void SetSpawnRank() => SpawnRank = true;
        /// <summary>
        /// Keyed by the definition object, with one level per qualification. Setting it again
        /// replaces the level.
        /// </summary>
        public void SetDesiredQualification(QualificationDefinition qualification, int level) => DesiredQualifications[qualification] = level;
        public void SetSpawnQualifications() => SpawnQualifications = true;
        public void SetDesiredStaffDefinition(StaffDefinition definition) => DesiredStaffDefinition = definition;
        /// <summary>
        /// Unlike rank and qualifications, this flag can be cleared by passing false.
        /// </summary>
        public void SetSpawnFanStatus(bool spawnFanStatus) => SpawnFanStatus = spawnFanStatus;
        public void SetSpawnPosition(Vector3 position) => SpawnPosition = position;
        public void SetDesiredRoomInstance(RoomInstance room) => DesiredRoomInstance = room;
    }
}

using Unity.Entities;
using CalviZa;
using Unity.Collections;
using JALTETOR.Save;
using BELLENO.Core.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Environment ratings are read per occupant. HasClassInProgress marks whether the room is
    /// currently teaching.
    /// </summary>
    public struct ECRoom : IComponentData, IComponentTimer
    {
        public float UpdateTimer { get; set; }
        public Entity FloorArea;
        public int Capacity;
        public float EnvironmentRatingAttractiveness;
        public float EnvironmentRatingTemperature;
        public float EnvironmentRatingHygiene;
        public int PrestigeLevel;
        public RoomPrestigeLevel PrestigeData;
        public float XPReduction;
        public bool HasClassInProgress;
        public int RoomID;
        public int RoomType;
        /// <summary> The room's definition, by its ID. </summary>
        public BlobDefinitionReference RoomDefinitionReference;
        /// <summary> The name shown for the room entity, never empty. </summary>
        public string SafeUINameText(Entity room) => $"Room {RoomID} ({room})";
    }
}

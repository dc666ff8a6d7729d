namespace JALTETOR
{
    /// <summary>
    /// The character's relationships and memories, and whether it can attend a campus event.
    /// </summary>
    public abstract partial class CharacterInstance
    {
        public Relationships Relationships;

        public Memories Memories;

        /// <summary> The root of the character's body, its level of visual polish and the world state it is drawn for. </summary>
        public CharacterRoot Root;

        public int Polish;

        public int WorldState;

        /// <summary> The combiner that makes the character's body one mesh. </summary>
        public CharacterMeshCombiner SingleCharacterMeshCombiner;

        /// <summary> Destroys the objects that the character's asynchronous instantiation made. </summary>
        public static class AsyncInstantiateSemaphore
        {
            public static void Destroy(UnityEngine.GameObject asset)
            {
                UnityEngine.Object.Destroy(asset);
            }
        }

        public bool CanAttendEvent(CampusEventInstance campusEvent) => CanAttendEvent(campusEvent, out _);

        /// <summary>
        /// A valid event can be attended; eligibility adds nothing to its score.
        /// </summary>
        public bool CanAttendEvent(CampusEventInstance campusEvent, out float eligibilityScore)
        {
            eligibilityScore = 0f;
            return campusEvent != null && campusEvent.IsValid;
        }

        /// <summary>
        /// A staff member placed in a room goes into the room's item set (for selling) as the item it
        /// carries; none when it carries nothing.
        /// </summary>
        public static implicit operator GameItemInstance(CharacterInstance character)
        {
            if (character == null) return null;
            foreach (var carried in CarriedItems)
            {
                if (carried.Value == character) return carried.Key;
            }
            return null;
        }
    }
}

using Unity.Entities;

namespace JALTETOR
{
    public partial class PersonalGoal_Room
    {
        /// <summary>
        /// A new goal for the character; startTime and progress come from a save (zero when new).
        /// </summary>
        public PersonalGoal_Room(PersonalGoal_RoomDefinition definition, Entity character, float startTime, float progress)
        {
            _definition = definition;
            _character = character;
            StartTime = startTime;
            Progress = progress;
        }

        /// <summary>
        /// A room that is missing or closed cannot be used.
        /// </summary>
        private bool RoomCannotBeUsed(RoomInstance room) => room == null || room.OperationalState == RoomInstance.RoomOperationalState.Closed;

        private static bool GetComponent<T>(Entity entity, out T component) => new ECLookup<T>().TryGet(entity, out component);
    }
}

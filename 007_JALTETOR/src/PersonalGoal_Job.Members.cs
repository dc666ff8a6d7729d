using Unity.Entities;

namespace JALTETOR
{
    public partial class PersonalGoal_Job
    {
        /// <summary>
        /// A new goal for the character; it counts the completions of its job from now on.
        /// </summary>
        public PersonalGoal_Job(PersonalGoal_JobDefinition definition, Entity character)
        {
            _definition = definition;
            _character = character;
            StaffJobEvents.JobComplete.Event += OnJobComplete;
        }

        /// <summary>
        /// Where the character would do the job; a job goal names no room of its own, so none.
        /// </summary>
        private bool GetActivityInfo(CharacterInstance character, out Entity room, out Entity item)
        {
            room = Entity.Null;
            item = Entity.Null;
            return false;
        }

        private static bool GetComponent<T>(Entity entity, out T component) => new ECLookup<T>().TryGet(entity, out component);
    }
}

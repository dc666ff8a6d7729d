using Unity.Entities;

namespace JALTETOR
{
    public partial class PersonalGoal_Training
    {
        /// <summary>
        /// The training item the character is using (Entity.Null when none).
        /// </summary>
        public Entity ItemBehaviour;

        /// <summary>
        /// A new goal for the character; it counts the trainings completed from now on.
        /// </summary>
        public PersonalGoal_Training(PersonalGoal_TrainingDefinition definition, Entity character)
        {
            _definition = definition;
            _character = character;
            JALTETOR.CharacterEvents.Staff.TrainingComplete.Event += OnTrainingComplete;
        }
    }
}

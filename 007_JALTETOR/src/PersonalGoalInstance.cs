namespace JALTETOR
{
    /// <summary>
    /// The personal goal a student's activity is about: the running goal, its definition, how far
    /// it has come and how achievable it is.
    /// </summary>
    public class PersonalGoalInstance
    {
        public PersonalGoal goal;

        /// <summary>
        /// How achievable the goal is; 1 is neutral.
        /// </summary>
        public float achievability = 1f;

        public PersonalGoalDefinition definition => goal != null ? goal.Definition : null;

        public float Achievability() => achievability;

        public float Progress() => goal != null ? goal.ProgressPercent : 0f;
    }
}

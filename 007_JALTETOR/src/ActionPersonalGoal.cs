namespace JALTETOR
{
    /// <summary>
    /// The action of a character working towards a personal goal. Its score is saved and restored through SaveData.
    /// </summary>
    public class ActionPersonalGoal : ActionBase
    {
        public struct SaveData
        {
            public float Score;
        }

        protected override ActionType Type => ActionType.PersonalGoal;
    }
}

namespace JALTETOR
{
    /// <summary>
    /// The action of a student joining a club. Its score is saved and restored through SaveData.
    /// </summary>
    public class ActionJoinClub : ActionBase
    {
        public struct SaveData
        {
            public float Score;
        }

        protected override ActionType Type => ActionType.JoinClub;
    }
}

namespace JALTETOR
{
    /// <summary>
    /// The action of a student studying alone. Its score is saved and restored through SaveData.
    /// </summary>
    public class ActionSelfStudy : ActionBase
    {
        public struct SaveData
        {
            public float Score;
        }

        protected override ActionType Type => ActionType.SelfStudy;
    }
}

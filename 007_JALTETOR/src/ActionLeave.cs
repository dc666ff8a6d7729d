namespace JALTETOR
{
    /// <summary>
    /// The action of a character leaving the campus. Its score is saved and restored through SaveData.
    /// </summary>
    public class ActionLeave : ActionBase
    {
        public struct SaveData
        {
            public float Score;
        }

        protected override ActionType Type => ActionType.Leave;
    }
}

namespace JALTETOR
{
    /// <summary>
    /// The action of a student going to extra tuition. Its score is saved and restored through SaveData.
    /// </summary>
    public class ActionExtraTuition : ActionBase
    {
        public struct SaveData
        {
            public float Score;
        }

        protected override ActionType Type => ActionType.ExtraTuition;
    }
}

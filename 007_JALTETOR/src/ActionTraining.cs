namespace JALTETOR
{
    /// <summary>
    /// The action of a staff member going to training. Its score is saved and restored through SaveData.
    /// </summary>
    public class ActionTraining : ActionBase
    {
        public struct SaveData
        {
            public float Score;
        }

        protected override ActionType Type => ActionType.Training;
    }
}

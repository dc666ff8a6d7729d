namespace JALTETOR
{
    /// <summary>
    /// Data of a checkpoint pop-up: which button is highlighted and what each button answers.
    /// </summary>
    public class PopUpInteractionCheckpointRegularData
    {
        public int highlighted;
        public int first;
        public int second;
    }
}

namespace JALTETOR
{
    /// <summary>
    /// The game's top-level states (GameStateMachine.Current).
    /// </summary>
    public class GMStateMachine
    {
        public enum States
        {
            None,
            Frontend,
            InGame
        }
    }
}

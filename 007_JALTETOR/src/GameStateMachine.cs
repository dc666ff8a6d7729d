namespace JALTETOR
{
    /// <summary>
    /// The game's current top-level state; IsInitialised once a state has been entered.
    /// </summary>
    public static class GameStateMachine
    {
        public static bool IsInitialised { get; private set; }

        public static GMStateMachine.States Current { get; private set; } = GMStateMachine.States.None;
    }
}

namespace JALTETOR
{
    /// <summary> Asks for a transition out of a menu (or out of the game when quitting). </summary>
    public class TransitionStateChangeAction
    {
        public MenuBase From;
        public bool IsQuitting;

        public static TransitionStateChangeAction StartTransition(MenuBase from, bool isQuitting)
        {
            return new TransitionStateChangeAction { From = from, IsQuitting = isQuitting };
        }
    }
}

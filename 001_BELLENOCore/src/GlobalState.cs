namespace BELLENO.Core
{
    /// <summary>
    /// The program-wide state: the root of the tree of state machines. The last one made is Current.
    /// </summary>
    public class GlobalState
    {
        public static GlobalState Current { get; private set; }

        public readonly StateManager stateMachine = new StateManager();

        public GlobalState()
        {
            Current = this;
        }
    }
}

namespace BELLENO.Core
{
    /// <summary>
    /// A state that runs a state machine of its own: a node of the tree of state machines.
    /// </summary>
    public class StateManager : BELLENO.Core.StateMachine.State
    {
        public BELLENO.Core.StateMachine.StateMachine Machine { get; } = new BELLENO.Core.StateMachine.StateMachine(new BELLENO.Core.StateMachine.StateMachineData());

        /// <summary>
        /// The top state of this manager's machine; null when its machine holds none.
        /// </summary>
        public BELLENO.Core.StateMachine.State CurrentState => Machine.TopState;

        public override void Update() => Machine.Update();

        public override void Destroy()
        {
            Machine.Destroy();
            base.Destroy();
        }
    }
}

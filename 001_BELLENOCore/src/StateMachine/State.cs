using BELLENO.Core.Utils;
using Unity.Assertions;

namespace BELLENO.Core.StateMachine
{
    /// <summary>
    /// Objects for managing a tree of state machines.
    /// 
    /// Inspired by ...
    /// https://blogs.unity3d.com/2016/08/24/live-training-state-machine-behaviours/
    /// 
    /// </summary>
    public abstract class State : MustCallDestroy
    {
        /// <summary>
        /// Null while the state is not on a stack; it is set on push and cleared on pop.
        /// </summary>
        public StateMachine Owner { get; protected set; }

        /// <summary>
        /// Virtual so a state can redirect pushes to a different machine.
        /// </summary>
        protected virtual void PushState(State state) => Owner.PushState(state);
        /// <summary>
        /// The owning machine asserts that this state is the top state.
        /// </summary>
        protected void PopState() => Owner.PopState(this);

        public void SetOwner(StateMachine owner) => Owner = owner;

        /// <summary>
        /// Called after Owner is set and after the previous top was suspended.
        /// </summary>
        public virtual void Enter() { }
        public virtual void Update() { }
        /// <summary>
        /// Owner is still set here and cleared right after.
        /// </summary>
        public virtual void Exit() { }

        /// <summary>
        /// Called when another state is pushed on top of this state.
        /// </summary>
        /// <param name="suspendedBy">The State this State was suspended by.</param>
        public virtual void Suspend(State suspendedBy) { }

        /// <summary>
        /// Calls to PushState from within this function will result in out of order calls to Resume/Update/Suspend
        /// in the calling framework.  Calls to PopState should occur anywhere *but* *this* function.
        /// </summary>
        /// <param name="resumingFrom">The State this State was resumed from.</param>
        public virtual void Resume(State resumingFrom) { }

        /// <summary>
        /// The state managers on the way down from this state: this one when it is a manager, then
        /// each manager that is the current state of the one before. Outermost first, unless
        /// innermostFirst.
        /// </summary>
        public System.Collections.Generic.List<BELLENO.Core.StateManager> GetTargetStack(bool innermostFirst)
        {
            var stack = new System.Collections.Generic.List<BELLENO.Core.StateManager>();
            for (State state = this; state is BELLENO.Core.StateManager manager && !stack.Contains(manager); state = manager.CurrentState)
                stack.Add(manager);
            if (innermostFirst)
                stack.Reverse();
            return stack;
        }
    }
}

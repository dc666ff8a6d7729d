namespace BELLENO.Core.StateMachine
{
    /// <summary>
    /// The data a state machine runs on; marked dirty when it changes so the machine re-evaluates
    /// its state.
    /// </summary>
    public class StateMachineData
    {
        private bool _dirty;

        public bool IsDirty() => _dirty;

        public void SetDirty(bool dirty)
        {
            _dirty = dirty;
        }
    }
}

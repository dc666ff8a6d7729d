using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Runs character interactions for the graphs: a repeat asked for by a task is queued and
    /// handed on on the system's next update.
    /// </summary>
    public partial class SCoreECSInteractor : SystemBase
    {
        /// <summary> The entity that holds the interactor's own data. </summary>
        public static Entity EntityImpl;

        private readonly List<int> _pendingRepeats = new List<int>();

        /// <summary> Raised on update for each interaction (by UID) to run again. </summary>
        public System.Action<int> OnRepeatInteract;

        public void RepeatInteract(int interactsUID)
        {
            _pendingRepeats.Add(interactsUID);
        }

        protected override void OnUpdate()
        {
            foreach (int interactsUID in _pendingRepeats)
            {
                OnRepeatInteract?.Invoke(interactsUID);
            }
            _pendingRepeats.Clear();
        }
    }
}

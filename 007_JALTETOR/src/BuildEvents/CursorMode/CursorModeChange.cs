using BELLENO.Core;

namespace JALTETOR.BuildEvents.CursorMode
{
    /// <summary>
    /// Carries both modes so handlers can react to the transition.
    /// </summary>
    public class CursorModeChange : IGameEvent
    {
        public JALTETOR.CursorMode NewMode;
        public JALTETOR.CursorMode OldMode;

        public enum State
        {
            Started,
            Ended,
        }

        public State state;

        public ECursorMode BuildMode;
        public Cohort ActiveCohort;

        /// <summary>
        /// The group of characters the cursor acts for, and the one of them it acts on.
        /// </summary>
        public class Cohort
        {
            public BELLENO.Core.Entities.ManagedEntity ActiveCharacter;
        }
    }
}
